using System;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        /// <summary>
        /// Temporary object that sends requests encapsulated in a well-defined interface
        /// </summary>
        public sealed partial class SendHelper
        {
            /// <summary>
            /// Sends a <see cref="Requests.Smc.InfoGetNumberOfDrivesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.InfoGetNumberOfDrivesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.InfoGetNumberOfDrivesResponse"/> result from the request.</returns>
            public Requests.Smc.InfoGetNumberOfDrivesResponse SmcInfoGetNumberOfDrives(Requests.Smc.InfoGetNumberOfDrivesRequest request)
            {
                // Every method in this helper follows the same pattern. It sends the request
                // through requestLayer with a timeout given in milliseconds and casts the result
                // to the matching response type. 5000 ms is 5 seconds. The explicit reference cast
                // throws InvalidCastException if the returned object is not an
                // InfoGetNumberOfDrivesResponse, while a null result passes through the cast as
                // null.
                return (Requests.Smc.InfoGetNumberOfDrivesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.InfoGetDriveInfoRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.InfoGetDriveInfoRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.InfoGetDriveInfoResponse"/> result from the request.</returns>
            public Requests.Smc.InfoGetDriveInfoResponse SmcInfoGetDriveInfo(Requests.Smc.InfoGetDriveInfoRequest request)
            {
                // Same 5000 ms limit as the other info queries. A non-null result of another type
                // fails the cast with InvalidCastException, and a null result is returned as null.
                return (Requests.Smc.InfoGetDriveInfoResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.MotionAbortRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.MotionAbortRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.MotionAbortResponse"/> result from the request.</returns>
            public Requests.Smc.MotionAbortResponse SmcMotionAbort(Requests.Smc.MotionAbortRequest request)
            {
                // Abort uses the ordinary 5000 ms limit, not the one-minute limit given to task
                // start and program association.
                return (Requests.Smc.MotionAbortResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.MotionFeedholdRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.MotionFeedholdRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.MotionFeedholdResponse"/> result from the request.</returns>
            public Requests.Smc.MotionFeedholdResponse SmcMotionFeedhold(Requests.Smc.MotionFeedholdRequest request)
            {
                // Feedhold shares the 5000 ms limit with abort. Both are sent and awaited the same
                // way as any other request here.
                return (Requests.Smc.MotionFeedholdResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.MotionRetraceRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.MotionRetraceRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.MotionRetraceResponse"/> result from the request.</returns>
            public Requests.Smc.MotionRetraceResponse SmcMotionRetrace(Requests.Smc.MotionRetraceRequest request)
            {
                // The cast assumes requestLayer answers a MotionRetraceRequest with a
                // MotionRetraceResponse. Any other non-null type throws InvalidCastException here
                // rather than in the caller.
                return (Requests.Smc.MotionRetraceResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DAllocateRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DAllocateRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DAllocateResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DAllocateResponse SmcAxisCalibration1DAllocate(Requests.Smc.AxisCalibration1DAllocateRequest request)
            {
                // Allocation of a 1D axis calibration table is bounded by 5000 ms like every other
                // calibration call in this helper.
                return (Requests.Smc.AxisCalibration1DAllocateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DGetStatusRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DGetStatusRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DGetStatusResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DGetStatusResponse SmcAxisCalibration1DGetStatus(Requests.Smc.AxisCalibration1DGetStatusRequest request)
            {
                // 5000 ms timeout. Only the returned object's type is checked here, through the
                // cast, and nothing in its content is inspected.
                return (Requests.Smc.AxisCalibration1DGetStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DSetMultiplePointsRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DSetMultiplePointsRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DSetMultiplePointsResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DSetMultiplePointsResponse SmcAxisCalibration1DSetMultiplePoints(Requests.Smc.AxisCalibration1DSetMultiplePointsRequest request)
            {
                // Setting several points at once still uses the 5000 ms limit, so the time the
                // controller needs for the whole batch must fit within 5 seconds.
                return (Requests.Smc.AxisCalibration1DSetMultiplePointsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DGetPointRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DGetPointRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DGetPointResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DGetPointResponse SmcAxisCalibration1DGetPoint(Requests.Smc.AxisCalibration1DGetPointRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration1DGetPointResponse.
                return (Requests.Smc.AxisCalibration1DGetPointResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DSetModeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DSetModeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DSetModeResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DSetModeResponse SmcAxisCalibration1DSetMode(Requests.Smc.AxisCalibration1DSetModeRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration1DSetModeResponse.
                return (Requests.Smc.AxisCalibration1DSetModeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DGetParameterRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DGetParameterRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DGetParameterResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DGetParameterResponse SmcAxisCalibration1DGetParameter(Requests.Smc.AxisCalibration1DGetParameterRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // AxisCalibration1DGetParameterResponse.
                return (Requests.Smc.AxisCalibration1DGetParameterResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DSetParameterRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DSetParameterRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DSetParameterResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DSetParameterResponse SmcAxisCalibration1DSetParameter(Requests.Smc.AxisCalibration1DSetParameterRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // AxisCalibration1DSetParameterResponse.
                return (Requests.Smc.AxisCalibration1DSetParameterResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DSetTableAxesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DSetTableAxesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DSetTableAxesResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DSetTableAxesResponse SmcAxisCalibration1DSetTableAxes(Requests.Smc.AxisCalibration1DSetTableAxesRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // AxisCalibration1DSetTableAxesResponse.
                return (Requests.Smc.AxisCalibration1DSetTableAxesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DValidateCrcRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DValidateCrcRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DValidateCrcResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DValidateCrcResponse SmcAxisCalibration1DValidateCrc(Requests.Smc.AxisCalibration1DValidateCrcRequest request)
            {
                // CRC validation gets the same 5000 ms limit as the lighter status queries.
                return (Requests.Smc.AxisCalibration1DValidateCrcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration1DRemoveAllRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration1DRemoveAllRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration1DRemoveAllResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration1DRemoveAllResponse SmcAxisCalibration1DRemoveAll(Requests.Smc.AxisCalibration1DRemoveAllRequest request)
            {
                // Removing all 1D tables is bounded by 5000 ms.
                return (Requests.Smc.AxisCalibration1DRemoveAllResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DAllocateRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DAllocateRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DAllocateResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DAllocateResponse SmcAxisCalibration2DAllocate(Requests.Smc.AxisCalibration2DAllocateRequest request)
            {
                // The 2D calibration calls mirror the 1D set above, each with a 5000 ms limit.
                return (Requests.Smc.AxisCalibration2DAllocateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DRemoveAllRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DRemoveAllRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DRemoveAllResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DRemoveAllResponse SmcAxisCalibration2DRemoveAll(Requests.Smc.AxisCalibration2DRemoveAllRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration2DRemoveAllResponse.
                return (Requests.Smc.AxisCalibration2DRemoveAllResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DGetStatusRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DGetStatusRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DGetStatusResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DGetStatusResponse SmcAxisCalibration2DGetStatus(Requests.Smc.AxisCalibration2DGetStatusRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration2DGetStatusResponse.
                return (Requests.Smc.AxisCalibration2DGetStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DSetMultiplePointsRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DSetMultiplePointsRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DSetMultiplePointsResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DSetMultiplePointsResponse SmcAxisCalibration2DSetMultiplePoints(Requests.Smc.AxisCalibration2DSetMultiplePointsRequest request)
            {
                // The whole point batch must be answered within 5000 ms.
                return (Requests.Smc.AxisCalibration2DSetMultiplePointsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DGetPointRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DGetPointRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DGetPointResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DGetPointResponse SmcAxisCalibration2DGetPoint(Requests.Smc.AxisCalibration2DGetPointRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration2DGetPointResponse.
                return (Requests.Smc.AxisCalibration2DGetPointResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DSetModeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DSetModeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DSetModeResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DSetModeResponse SmcAxisCalibration2DSetMode(Requests.Smc.AxisCalibration2DSetModeRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration2DSetModeResponse.
                return (Requests.Smc.AxisCalibration2DSetModeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DGetTableConfigurationRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DGetTableConfigurationRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DGetTableConfigurationResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DGetTableConfigurationResponse SmcAxisCalibration2DGetTableConfiguration(Requests.Smc.AxisCalibration2DGetTableConfigurationRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // AxisCalibration2DGetTableConfigurationResponse.
                return (Requests.Smc.AxisCalibration2DGetTableConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DSetTableConfigurationRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DSetTableConfigurationRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DSetTableConfigurationResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DSetTableConfigurationResponse SmcAxisCalibration2DSetTableConfiguration(Requests.Smc.AxisCalibration2DSetTableConfigurationRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // AxisCalibration2DSetTableConfigurationResponse.
                return (Requests.Smc.AxisCalibration2DSetTableConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.AxisCalibration2DValidateCrcRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.AxisCalibration2DValidateCrcRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.AxisCalibration2DValidateCrcResponse"/> result from the request.</returns>
            public Requests.Smc.AxisCalibration2DValidateCrcResponse SmcAxisCalibration2DValidateCrc(Requests.Smc.AxisCalibration2DValidateCrcRequest request)
            {
                // 5000 ms timeout, with the response cast to AxisCalibration2DValidateCrcResponse.
                return (Requests.Smc.AxisCalibration2DValidateCrcResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.StatusGetAllTaskStatusRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.StatusGetAllTaskStatusRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.StatusGetAllTaskStatusResponse"/> result from the request.</returns>
            public Requests.Smc.StatusGetAllTaskStatusResponse SmcStatusGetAllTaskStatus(Requests.Smc.StatusGetAllTaskStatusRequest request)
            {
                // 5000 ms timeout, with the response cast to StatusGetAllTaskStatusResponse.
                return (Requests.Smc.StatusGetAllTaskStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.StatusGetAxisInfoRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.StatusGetAxisInfoRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.StatusGetAxisInfoResponse"/> result from the request.</returns>
            public Requests.Smc.StatusGetAxisInfoResponse SmcStatusGetAxisInfo(Requests.Smc.StatusGetAxisInfoRequest request)
            {
                // 5000 ms timeout, with the response cast to StatusGetAxisInfoResponse.
                return (Requests.Smc.StatusGetAxisInfoResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.DataCollectionGetStatusRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.DataCollectionGetStatusRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.DataCollectionGetStatusResponse"/> result from the request.</returns>
            public Requests.Smc.DataCollectionGetStatusResponse SmcDataCollectionGetStatus(Requests.Smc.DataCollectionGetStatusRequest request)
            {
                // 5000 ms timeout, with the response cast to DataCollectionGetStatusResponse.
                return (Requests.Smc.DataCollectionGetStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.DataCollectionSetTriggerModeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.DataCollectionSetTriggerModeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.DataCollectionSetTriggerModeResponse"/> result from the request.</returns>
            public Requests.Smc.DataCollectionSetTriggerModeResponse SmcDataCollectionSetTriggerMode(Requests.Smc.DataCollectionSetTriggerModeRequest request)
            {
                // 5000 ms timeout, with the response cast to DataCollectionSetTriggerModeResponse.
                return (Requests.Smc.DataCollectionSetTriggerModeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.DataCollectionStopRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.DataCollectionStopRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.DataCollectionStopResponse"/> result from the request.</returns>
            public Requests.Smc.DataCollectionStopResponse SmcDataCollectionStop(Requests.Smc.DataCollectionStopRequest request)
            {
                // 5000 ms timeout, with the response cast to DataCollectionStopResponse.
                return (Requests.Smc.DataCollectionStopResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.InfoGetCurrentHyperWireCardInfoRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.InfoGetCurrentHyperWireCardInfoRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.InfoGetCurrentHyperWireCardInfoResponse"/> result from the request.</returns>
            public Requests.Smc.InfoGetCurrentHyperWireCardInfoResponse SmcInfoGetCurrentHyperWireCardInfo(Requests.Smc.InfoGetCurrentHyperWireCardInfoRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // InfoGetCurrentHyperWireCardInfoResponse.
                return (Requests.Smc.InfoGetCurrentHyperWireCardInfoResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetResponse"/> result from the request.</returns>
            public Requests.Smc.ResetResponse SmcReset(Requests.Smc.ResetRequest request)
            {
                // Reset is given only the usual 5000 ms, unlike task start.
                return (Requests.Smc.ResetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.DataCollectionConfigureSmcAndDrivesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.DataCollectionConfigureSmcAndDrivesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.DataCollectionConfigureSmcAndDrivesResponse"/> result from the request.</returns>
            public Requests.Smc.DataCollectionConfigureSmcAndDrivesResponse SmcDataCollectionConfigureSmcAndDrives(Requests.Smc.DataCollectionConfigureSmcAndDrivesRequest request)
            {
                // Configuring data collection for the controller and its drives in one request
                // still has to finish within 5000 ms.
                return (Requests.Smc.DataCollectionConfigureSmcAndDrivesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.DataCollectionGetRawSamplesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.DataCollectionGetRawSamplesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.DataCollectionGetRawSamplesResponse"/> result from the request.</returns>
            public Requests.Smc.DataCollectionGetRawSamplesResponse SmcDataCollectionGetRawSamples(Requests.Smc.DataCollectionGetRawSamplesRequest request)
            {
                // Raw sample retrieval is bounded by 5000 ms, so the amount requested must come
                // back within that time.
                return (Requests.Smc.DataCollectionGetRawSamplesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ProgramStopInternalRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ProgramStopInternalRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ProgramStopInternalResponse"/> result from the request.</returns>
            public Requests.Smc.ProgramStopInternalResponse SmcProgramStopInternal(Requests.Smc.ProgramStopInternalRequest request)
            {
                // 5000 ms timeout, with the response cast to ProgramStopInternalResponse.
                return (Requests.Smc.ProgramStopInternalResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.MotionDisableAxesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.MotionDisableAxesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.MotionDisableAxesResponse"/> result from the request.</returns>
            public Requests.Smc.MotionDisableAxesResponse SmcMotionDisableAxes(Requests.Smc.MotionDisableAxesRequest request)
            {
                // 5000 ms timeout, with the response cast to MotionDisableAxesResponse.
                return (Requests.Smc.MotionDisableAxesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetSetPciConfigurationRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetSetPciConfigurationRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetSetPciConfigurationResponse"/> result from the request.</returns>
            public Requests.Smc.ResetSetPciConfigurationResponse SmcResetSetPciConfiguration(Requests.Smc.ResetSetPciConfigurationRequest request)
            {
                // The Reset* calls from here to SmcResetFinalize are separate requests, each with
                // its own 5000 ms limit. Nothing in this helper enforces the order in which they
                // are sent.
                return (Requests.Smc.ResetSetPciConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetSetAuthorizedFeaturesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetSetAuthorizedFeaturesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetSetAuthorizedFeaturesResponse"/> result from the request.</returns>
            public Requests.Smc.ResetSetAuthorizedFeaturesResponse SmcResetSetAuthorizedFeatures(Requests.Smc.ResetSetAuthorizedFeaturesRequest request)
            {
                // 5000 ms timeout, with the response cast to ResetSetAuthorizedFeaturesResponse.
                return (Requests.Smc.ResetSetAuthorizedFeaturesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetCacheStaticDriveInfoRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetCacheStaticDriveInfoRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetCacheStaticDriveInfoResponse"/> result from the request.</returns>
            public Requests.Smc.ResetCacheStaticDriveInfoResponse SmcResetCacheStaticDriveInfo(Requests.Smc.ResetCacheStaticDriveInfoRequest request)
            {
                // 5000 ms timeout, with the response cast to ResetCacheStaticDriveInfoResponse.
                return (Requests.Smc.ResetCacheStaticDriveInfoResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetSendAuthorizedFeaturesToDriveRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetSendAuthorizedFeaturesToDriveRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetSendAuthorizedFeaturesToDriveResponse"/> result from the request.</returns>
            public Requests.Smc.ResetSendAuthorizedFeaturesToDriveResponse SmcResetSendAuthorizedFeaturesToDrive(Requests.Smc.ResetSendAuthorizedFeaturesToDriveRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // ResetSendAuthorizedFeaturesToDriveResponse.
                return (Requests.Smc.ResetSendAuthorizedFeaturesToDriveResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetStartParameterDownloadRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetStartParameterDownloadRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetStartParameterDownloadResponse"/> result from the request.</returns>
            public Requests.Smc.ResetStartParameterDownloadResponse SmcResetStartParameterDownload(Requests.Smc.ResetStartParameterDownloadRequest request)
            {
                // Start and end of the parameter download are separate calls. This helper does not
                // track whether a start has been paired with an end.
                return (Requests.Smc.ResetStartParameterDownloadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetEndParameterDownloadRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetEndParameterDownloadRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetEndParameterDownloadResponse"/> result from the request.</returns>
            public Requests.Smc.ResetEndParameterDownloadResponse SmcResetEndParameterDownload(Requests.Smc.ResetEndParameterDownloadRequest request)
            {
                // 5000 ms timeout, with the response cast to ResetEndParameterDownloadResponse.
                return (Requests.Smc.ResetEndParameterDownloadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetSetOneWireConfigurationRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetSetOneWireConfigurationRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetSetOneWireConfigurationResponse"/> result from the request.</returns>
            public Requests.Smc.ResetSetOneWireConfigurationResponse SmcResetSetOneWireConfiguration(Requests.Smc.ResetSetOneWireConfigurationRequest request)
            {
                // 5000 ms timeout, with the response cast to ResetSetOneWireConfigurationResponse.
                return (Requests.Smc.ResetSetOneWireConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ResetFinalizeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ResetFinalizeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ResetFinalizeResponse"/> result from the request.</returns>
            public Requests.Smc.ResetFinalizeResponse SmcResetFinalize(Requests.Smc.ResetFinalizeRequest request)
            {
                // 5000 ms timeout, with the response cast to ResetFinalizeResponse.
                return (Requests.Smc.ResetFinalizeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.CTransformationInitializeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.CTransformationInitializeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.CTransformationInitializeResponse"/> result from the request.</returns>
            public Requests.Smc.CTransformationInitializeResponse SmcCTransformationInitialize(Requests.Smc.CTransformationInitializeRequest request)
            {
                // 5000 ms timeout, with the response cast to CTransformationInitializeResponse.
                return (Requests.Smc.CTransformationInitializeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.CTransformationLoadModuleRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.CTransformationLoadModuleRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.CTransformationLoadModuleResponse"/> result from the request.</returns>
            public Requests.Smc.CTransformationLoadModuleResponse SmcCTransformationLoadModule(Requests.Smc.CTransformationLoadModuleRequest request)
            {
                // Loading a module uses 5000 ms, not the one-minute limit used for program
                // association.
                return (Requests.Smc.CTransformationLoadModuleResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.CTransformationCleanupRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.CTransformationCleanupRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.CTransformationCleanupResponse"/> result from the request.</returns>
            public Requests.Smc.CTransformationCleanupResponse SmcCTransformationCleanup(Requests.Smc.CTransformationCleanupRequest request)
            {
                // 5000 ms timeout, with the response cast to CTransformationCleanupResponse.
                return (Requests.Smc.CTransformationCleanupResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationAllocateRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationAllocateRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationAllocateResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationAllocateResponse SmcGalvoCalibrationAllocate(Requests.Smc.GalvoCalibrationAllocateRequest request)
            {
                // Allocate and free are independent calls. This helper keeps no record of what has
                // been allocated.
                return (Requests.Smc.GalvoCalibrationAllocateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationFreeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationFreeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationFreeResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationFreeResponse SmcGalvoCalibrationFree(Requests.Smc.GalvoCalibrationFreeRequest request)
            {
                // 5000 ms timeout, with the response cast to GalvoCalibrationFreeResponse.
                return (Requests.Smc.GalvoCalibrationFreeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationSetDataRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationSetDataRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationSetDataResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationSetDataResponse SmcGalvoCalibrationSetData(Requests.Smc.GalvoCalibrationSetDataRequest request)
            {
                // 5000 ms timeout, with the response cast to GalvoCalibrationSetDataResponse.
                return (Requests.Smc.GalvoCalibrationSetDataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationEnableRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationEnableRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationEnableResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationEnableResponse SmcGalvoCalibrationEnable(Requests.Smc.GalvoCalibrationEnableRequest request)
            {
                // 5000 ms timeout, with the response cast to GalvoCalibrationEnableResponse.
                return (Requests.Smc.GalvoCalibrationEnableResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationIsDownloadedRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationIsDownloadedRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationIsDownloadedResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationIsDownloadedResponse SmcGalvoCalibrationIsDownloaded(Requests.Smc.GalvoCalibrationIsDownloadedRequest request)
            {
                // 5000 ms timeout, with the response cast to GalvoCalibrationIsDownloadedResponse.
                return (Requests.Smc.GalvoCalibrationIsDownloadedResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.GalvoCalibrationIsEnabledRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.GalvoCalibrationIsEnabledRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.GalvoCalibrationIsEnabledResponse"/> result from the request.</returns>
            public Requests.Smc.GalvoCalibrationIsEnabledResponse SmcGalvoCalibrationIsEnabled(Requests.Smc.GalvoCalibrationIsEnabledRequest request)
            {
                // 5000 ms timeout, with the response cast to GalvoCalibrationIsEnabledResponse.
                return (Requests.Smc.GalvoCalibrationIsEnabledResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileAllocateRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileAllocateRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileAllocateResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileAllocateResponse SmcObjectFileAllocate(Requests.Smc.ObjectFileAllocateRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileAllocateResponse.
                return (Requests.Smc.ObjectFileAllocateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileFreeRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileFreeRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileFreeResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileFreeResponse SmcObjectFileFree(Requests.Smc.ObjectFileFreeRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileFreeResponse.
                return (Requests.Smc.ObjectFileFreeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileLoadBinaryRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileLoadBinaryRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileLoadBinaryResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileLoadBinaryResponse SmcObjectFileLoadBinary(Requests.Smc.ObjectFileLoadBinaryRequest request)
            {
                // The binary load is bounded by 5000 ms, while associating a program waits up to
                // 60000 ms.
                return (Requests.Smc.ObjectFileLoadBinaryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskAssociateProgramRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskAssociateProgramRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskAssociateProgramResponse"/> result from the request.</returns>
            public Requests.Smc.TaskAssociateProgramResponse SmcTaskAssociateProgram(Requests.Smc.TaskAssociateProgramRequest request)
            {
                // This call and SmcTaskStart are the only ones in this helper that wait 60000 ms,
                // one minute, instead of the 5000 ms used everywhere else. Keep the two timeouts
                // in step if either is changed, and do not move this one to the shared 5000 ms
                // value without checking how long associating a program can take on the
                // controller.
                return (Requests.Smc.TaskAssociateProgramResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)60000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskDisassociateProgramRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskDisassociateProgramRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskDisassociateProgramResponse"/> result from the request.</returns>
            public Requests.Smc.TaskDisassociateProgramResponse SmcTaskDisassociateProgram(Requests.Smc.TaskDisassociateProgramRequest request)
            {
                // Disassociation keeps the 5000 ms limit even though association waits a full
                // minute.
                return (Requests.Smc.TaskDisassociateProgramResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskStartRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskStartRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskStartResponse"/> result from the request.</returns>
            public Requests.Smc.TaskStartResponse SmcTaskStart(Requests.Smc.TaskStartRequest request)
            {
                // Starting a task waits 60000 ms, twelve times the usual 5000 ms.
                // SmcTaskAssociateProgram is the only other call here that uses this longer limit.
                // The matching stop, pause and step calls all keep 5000 ms.
                return (Requests.Smc.TaskStartResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)60000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskPauseRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskPauseRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskPauseResponse"/> result from the request.</returns>
            public Requests.Smc.TaskPauseResponse SmcTaskPause(Requests.Smc.TaskPauseRequest request)
            {
                // 5000 ms timeout, with the response cast to TaskPauseResponse.
                return (Requests.Smc.TaskPauseResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskStopRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskStopRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskStopResponse"/> result from the request.</returns>
            public Requests.Smc.TaskStopResponse SmcTaskStop(Requests.Smc.TaskStopRequest request)
            {
                // Stopping a task waits only 5000 ms, unlike starting one.
                return (Requests.Smc.TaskStopResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskCommandExecuteRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskCommandExecuteRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskCommandExecuteResponse"/> result from the request.</returns>
            public Requests.Smc.TaskCommandExecuteResponse SmcTaskCommandExecute(Requests.Smc.TaskCommandExecuteRequest request)
            {
                // 5000 ms timeout, with the response cast to TaskCommandExecuteResponse.
                return (Requests.Smc.TaskCommandExecuteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileListRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileListRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileListResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileListResponse SmcObjectFileList(Requests.Smc.ObjectFileListRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileListResponse.
                return (Requests.Smc.ObjectFileListResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileAddBreakpointRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileAddBreakpointRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileAddBreakpointResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileAddBreakpointResponse SmcObjectFileAddBreakpoint(Requests.Smc.ObjectFileAddBreakpointRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileAddBreakpointResponse.
                return (Requests.Smc.ObjectFileAddBreakpointResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileDeleteBreakpointRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileDeleteBreakpointRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileDeleteBreakpointResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileDeleteBreakpointResponse SmcObjectFileDeleteBreakpoint(Requests.Smc.ObjectFileDeleteBreakpointRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileDeleteBreakpointResponse.
                return (Requests.Smc.ObjectFileDeleteBreakpointResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TaskStepRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TaskStepRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TaskStepResponse"/> result from the request.</returns>
            public Requests.Smc.TaskStepResponse SmcTaskStep(Requests.Smc.TaskStepRequest request)
            {
                // 5000 ms timeout, with the response cast to TaskStepResponse.
                return (Requests.Smc.TaskStepResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileListBreakpointsRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileListBreakpointsRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileListBreakpointsResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileListBreakpointsResponse SmcObjectFileListBreakpoints(Requests.Smc.ObjectFileListBreakpointsRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileListBreakpointsResponse.
                return (Requests.Smc.ObjectFileListBreakpointsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.TestBandwidthRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.TestBandwidthRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.TestBandwidthResponse"/> result from the request.</returns>
            public Requests.Smc.TestBandwidthResponse SmcTestBandwidth(Requests.Smc.TestBandwidthRequest request)
            {
                // The bandwidth test is bounded by the same 5000 ms limit as every other
                // diagnostic call.
                return (Requests.Smc.TestBandwidthResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.StatusGetSmcDebugDataRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.StatusGetSmcDebugDataRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.StatusGetSmcDebugDataResponse"/> result from the request.</returns>
            public Requests.Smc.StatusGetSmcDebugDataResponse SmcStatusGetSmcDebugData(Requests.Smc.StatusGetSmcDebugDataRequest request)
            {
                // 5000 ms timeout, with the response cast to StatusGetSmcDebugDataResponse.
                return (Requests.Smc.StatusGetSmcDebugDataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.InfoGetStopwatchesRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.InfoGetStopwatchesRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.InfoGetStopwatchesResponse"/> result from the request.</returns>
            public Requests.Smc.InfoGetStopwatchesResponse SmcInfoGetStopwatches(Requests.Smc.InfoGetStopwatchesRequest request)
            {
                // 5000 ms timeout, with the response cast to InfoGetStopwatchesResponse.
                return (Requests.Smc.InfoGetStopwatchesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.InfoResetRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.InfoResetRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.InfoResetResponse"/> result from the request.</returns>
            public Requests.Smc.InfoResetResponse SmcInfoReset(Requests.Smc.InfoResetRequest request)
            {
                // 5000 ms timeout, with the response cast to InfoResetResponse.
                return (Requests.Smc.InfoResetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileGetMemoryRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileGetMemoryRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileGetMemoryResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileGetMemoryResponse SmcObjectFileGetMemory(Requests.Smc.ObjectFileGetMemoryRequest request)
            {
                // 5000 ms timeout, with the response cast to ObjectFileGetMemoryResponse.
                return (Requests.Smc.ObjectFileGetMemoryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }

            /// <summary>
            /// Sends a <see cref="Requests.Smc.ObjectFileDeleteAllBreakpointsRequest" /> request.
            /// </summary>
            /// <param name="request">The <see cref="Requests.Smc.ObjectFileDeleteAllBreakpointsRequest"/> object containing all data required for the request.</param>
            /// <returns>The <see cref="Requests.Smc.ObjectFileDeleteAllBreakpointsResponse"/> result from the request.</returns>
            public Requests.Smc.ObjectFileDeleteAllBreakpointsResponse SmcObjectFileDeleteAllBreakpoints(Requests.Smc.ObjectFileDeleteAllBreakpointsRequest request)
            {
                // 5000 ms timeout, with the response cast to
                // ObjectFileDeleteAllBreakpointsResponse.
                return (Requests.Smc.ObjectFileDeleteAllBreakpointsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds((double)5000));
            }
        }
    }
}
