/*
 * Registers typed handlers for a series of Smc request kinds, one method per kind, each keyed by
 * opcode 3, a fixed subcode from 70 to 86, and the caller's context key. Every method follows the
 * same order. Under registrationList.registrationLock it rejects a key that already holds a
 * non-null handler and stores a wrapper that casts the incoming IRequest to its own request type.
 * It then releases the lock and announces the key to the server through sendHelper.ServerRegister.
 * If any step throws, the catch writes back whatever handler the key held before and rethrows, so
 * a failed server call does not leave the new handler routable.
 */
#pragma warning disable CS1591
namespace Garvaren.Automation1.Communication{using Garvaren.Automation1.Communication.ClientServer;using System;using System.Collections.Generic;using System.Linq;using System.Threading.Tasks;using Garvaren.Automation1.Communication.Requests.Server;public sealed partial class Requester{public sealed partial class RegistrationList{public sealed partial class RegisterHelper{
/// <summary>
/// Binds newHandler to subcode 70 for one context. With contextKey 5 the key is (3, 70, 5), and
/// that same triple goes to the server. A second call with contextKey 5 throws the
/// duplicate-registration error, while contextKey 6 forms a separate key and succeeds on its own.
/// </summary>
public void SmcCTransformationInitialize(Func<Garvaren.Automation1.Communication.Requests.Smc.CTransformationInitializeRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.CTransformationInitializeResponse> newHandler, int contextKey){
	// Opcode and subcode are fixed per method and only the context key varies, so each context can
	// hold one handler for this request kind.
	var key=new RoutingKey(3, 70, contextKey);
	// Declared outside the try so the catch can restore it. It stays null when the key has no
	// entry or its entry is null.
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		// The lookup and the insert share one lock so that two threads cannot both see the key as
		// free and both insert.
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		// Only a non-null value counts as taken. A key whose entry was reset to null by an earlier
		// failed registration can be registered again.
		if(existingHandler!=null){
			// Thrown inside the try, so the catch runs and writes the same existing handler back
			// to the same key, leaving the table as it was.
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		// The table stores handlers with the untyped IRequest signature, so this wrapper downcasts
		// before calling newHandler. If a request of another type reached this key, the cast would
		// raise InvalidCastException when the request is dispatched, not here. The typed response
		// is returned through the wrapper as IResponse.
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.CTransformationInitializeRequest)(request),requestMetadata);
		}
		// Runs after the lock is released, so the server round trip does not hold up other
		// registrations. The handler is already in the table by then, so a request can be
		// dispatched as soon as the server accepts the key. The last argument is a constant
		// specific to this request kind and is passed through unchanged.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,538975564));
	}catch{
		// Rollback. After a failed ServerRegister, existingHandler is null, so the key is left
		// mapped to null rather than removed, and the duplicate check treats that entry as free.
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		// After the rollback, the original exception reaches the caller with its stack trace
		// intact.
		throw;
	}
}
/// <summary>
/// Same sequence for subcode 71. With contextKey 0 the key is (3, 71, 0), which does not clash with
/// subcode 70 under the same context.
/// </summary>
public void SmcCTransformationLoadModule(Func<Garvaren.Automation1.Communication.Requests.Smc.CTransformationLoadModuleRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.CTransformationLoadModuleResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 71, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.CTransformationLoadModuleRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,1392247240));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 72. The duplicate check here looks only at its own key, so this succeeds
/// whether or not subcodes 70 or 71 were registered for the context.
/// </summary>
public void SmcCTransformationCleanup(Func<Garvaren.Automation1.Communication.Requests.Smc.CTransformationCleanupRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.CTransformationCleanupResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 72, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.CTransformationCleanupRequest)(request),requestMetadata);
		}
		// If this server call fails, only key (3, 72, contextKey) is rolled back, and the entries
		// that other methods stored stay as they are.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,801689256));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 73 and follows the same lock, insert, server call and rollback order as the
/// methods above.
/// </summary>
public void SmcGalvoCalibrationAllocate(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationAllocateRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationAllocateResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 73, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationAllocateRequest)(request),requestMetadata);
		}
		// The constant passed here is negative, and this method passes it through as-is, like the
		// positive ones elsewhere.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-388309667));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 74. The contextKey is used unchecked, so zero and negative values form valid
/// keys as well.
/// </summary>
public void SmcGalvoCalibrationFree(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationFreeRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationFreeResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 74, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationFreeRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-1956900098));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 75. Its wrapper casts to GalvoCalibrationSetDataRequest before invoking the
/// handler.
/// </summary>
public void SmcGalvoCalibrationSetData(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationSetDataRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationSetDataResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 75, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationSetDataRequest)(request),requestMetadata);
		}
		// The key stays in the table during this call, so a concurrent registration of the same
		// key fails with the duplicate error until this one completes or rolls back.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,1290049147));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 76. Once this method returns normally, both the local table and the server
/// hold the key.
/// </summary>
public void SmcGalvoCalibrationEnable(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationEnableRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationEnableResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 76, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationEnableRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,171202957));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 77, with the typed response GalvoCalibrationIsDownloadedResponse returned
/// through the wrapper as IResponse.
/// </summary>
public void SmcGalvoCalibrationIsDownloaded(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsDownloadedRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsDownloadedResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 77, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsDownloadedRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,1972615789));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 78. With contextKey 2 the stored key and the server request both carry (3, 78,
/// 2).
/// </summary>
public void SmcGalvoCalibrationIsEnabled(Func<Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsEnabledRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsEnabledResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 78, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.GalvoCalibrationIsEnabledRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,828474892));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 79. The duplicate check and the insert happen under the same lock as in every
/// other method, so registrations from this file serialize on that lock.
/// </summary>
public void SmcObjectFileAllocate(Func<Garvaren.Automation1.Communication.Requests.Smc.ObjectFileAllocateRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.ObjectFileAllocateResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 79, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.ObjectFileAllocateRequest)(request),requestMetadata);
		}
		// Only this call can fail after the insert, and it is the failure the rollback below is
		// mainly there for.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,316033569));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 80. An exception from this call leaves the key free for a retry with the same
/// contextKey.
/// </summary>
public void SmcObjectFileFree(Func<Garvaren.Automation1.Communication.Requests.Smc.ObjectFileFreeRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.ObjectFileFreeResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 80, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.ObjectFileFreeRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,845348651));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 81. Its wrapper casts to ObjectFileLoadBinaryRequest.
/// </summary>
public void SmcObjectFileLoadBinary(Func<Garvaren.Automation1.Communication.Requests.Smc.ObjectFileLoadBinaryRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.ObjectFileLoadBinaryResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 81, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.ObjectFileLoadBinaryRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,736457288));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 82. Each context can keep its own handler for this request kind, because
/// contextKey is part of the key.
/// </summary>
public void SmcTaskAssociateProgram(Func<Garvaren.Automation1.Communication.Requests.Smc.TaskAssociateProgramRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.TaskAssociateProgramResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 82, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.TaskAssociateProgramRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,401079888));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 83. The constant sent with it is negative and is passed on unchanged.
/// </summary>
public void SmcTaskDisassociateProgram(Func<Garvaren.Automation1.Communication.Requests.Smc.TaskDisassociateProgramRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.TaskDisassociateProgramResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 83, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.TaskDisassociateProgramRequest)(request),requestMetadata);
		}
		// If the server rejects this registration, the key goes back to its earlier null state
		// before the exception leaves the method.
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-2142770257));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 84. It is the same pattern, and its wrapper casts to TaskStartRequest.
/// </summary>
public void SmcTaskStart(Func<Garvaren.Automation1.Communication.Requests.Smc.TaskStartRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.TaskStartResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 84, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.TaskStartRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-83743696));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 85. Calling it twice with the same contextKey throws on the second call and
/// keeps the first handler in place.
/// </summary>
public void SmcTaskPause(Func<Garvaren.Automation1.Communication.Requests.Smc.TaskPauseRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.TaskPauseResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 85, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.TaskPauseRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-2115439201));
	}catch{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
/// <summary>
/// Registers subcode 86, the highest subcode in this file, and follows the same duplicate check,
/// insert, server call and rollback.
/// </summary>
public void SmcTaskStop(Func<Garvaren.Automation1.Communication.Requests.Smc.TaskStopRequest,RequestMetadata,Garvaren.Automation1.Communication.Requests.Smc.TaskStopResponse> newHandler, int contextKey){
	var key=new RoutingKey(3, 86, contextKey);
	Func<IRequest,RequestMetadata,IResponse> existingHandler=null;
	try{
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations.TryGetValue(key,out existingHandler);
		if(existingHandler!=null){
			throw ExceptionResolver.InternalErrorException_RequestRegistration_DuplicateRegistration();
		}
		registrationList.requestRegistrations[key]=(request,requestMetadata)=>newHandler((Garvaren.Automation1.Communication.Requests.Smc.TaskStopRequest)(request),requestMetadata);
		}
		sendHelper.ServerRegister(new RegisterRequest(key.Opcode,key.Subcode,key.ContextKey,-1039027442));
	}catch{
		// Rolls the key (3, 86, contextKey) back to the handler it held before this call, then
		// rethrows.
		lock(registrationList.registrationLock){
		registrationList.requestRegistrations[key]=existingHandler;
		}
		throw;
	}
}
}}}}
