/*
 * Maps a request's routing key to a fixed 32-bit version number, and sends server and SMC requests
 * through the helper's requestLayer. GetRequestVersion switches first on the key's Opcode and then
 * on its Subcode. A listed pair sets the out value and returns true; any other pair sets 0 and
 * returns false. Each send method passes its typed request to requestLayer.SendRequest with a 5000
 * millisecond span and casts the result back to the matching response type. Trailing comments in
 * the table tie the opcode 2 and opcode 3 subcodes to the send methods further down.
 */
using System;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.Communication
{
   public sealed partial class Requester
   {
      public sealed partial class SendHelper
      {
         /// <summary>
         /// Static, so it can be called without a SendHelper instance. The outer switch picks an
         /// opcode group and the inner switch picks the subcode within it; every inner branch
         /// returns at once, so only one value is ever assigned. Example: Opcode 2 with Subcode 3
         /// enters case 2, then case 3, sets requestVersion to -1723195864 and returns true. Opcode
         /// 3 with Subcode 47 reaches the inner default and yields 0 with false. Negative numbers
         /// are ordinary entries, so callers must go by the returned bool, not by the sign or size
         /// of the value.
         /// </summary>
         public static bool GetRequestVersion(RoutingKey routingKey, out int requestVersion)
         {
            // The outer switch has no default label. An opcode outside 0 through 15 therefore
            // drops out of the switch to the final assignment at the end of the method instead of
            // returning here.
            switch(routingKey.Opcode)
            {
               // Opcode 0 is matched by the outer switch, but its inner switch holds only a
               // default. Every subcode under opcode 0 yields 0 and false.
               case 0:
                  switch(routingKey.Subcode)
                  {
                     default: requestVersion = 0; return false;
                  }
               // Opcode 1 knows a single subcode: Subcode 1 returns a version, and any other
               // subcode ends in the default just below it.
               case 1:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 2115039660; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcode 2 entries run without gaps from subcode 1 to 13. Each trailing comment
               // names the send method below for that request; for example, subcode 4 goes with
               // ServerGetAvailableHyperWireCards.
               case 2:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -1151973312; return true; // ServerRegister
                     case 2: requestVersion = -663976054; return true; // ServerUnregister
                     case 3: requestVersion = -1723195864; return true; // ServerGetClients
                     case 4: requestVersion = 1980421110; return true; // ServerGetAvailableHyperWireCards
                     case 5: requestVersion = 869937586; return true; // ServerGetAllClientPermissions
                     case 6: requestVersion = 553029769; return true; // ServerGetMyClientPermissions
                     case 7: requestVersion = 1904522957; return true; // ServerGetAccessControlStatus
                     case 8: requestVersion = -995700768; return true; // ServerGetDomainInformation
                     case 9: requestVersion = -836091136; return true; // ServerSetDateTimeInformation
                     case 10: requestVersion = 1014559704; return true; // ServerGetDateTimeInformation
                     case 11: requestVersion = 332664572; return true; // ServerConvertToDateTimeInformation
                     case 12: requestVersion = 1482561261; return true; // ServerSetTimeZone
                     case 13: requestVersion = -1191010048; return true; // ServerLogCommunicationClear
                     // Subcode 0, and any subcode above 13, under opcode 2 lands here with 0 and
                     // false.
                     default: requestVersion = 0; return false;
                  }
               // Opcode 3 holds the largest table. Its subcodes start at 1 but skip 2 through 4,
               // so Opcode 3 with Subcode 2 returns false even though the subcodes on either side
               // are listed.
               case 3:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -372864281; return true; // SmcStop
                     case 5: requestVersion = -331316463; return true; // SmcStatusGetItems
                     case 6: requestVersion = 266208781; return true; // SmcStatusGetDriveInfoItems
                     case 7: requestVersion = 492115099; return true; // SmcVariableGetGlobalReals
                     case 8: requestVersion = -164737011; return true; // SmcVariableSetGlobalReals
                     case 9: requestVersion = -1215237187; return true; // SmcVariableGetGlobalIntegers
                     case 10: requestVersion = 1535049903; return true; // SmcVariableSetGlobalIntegers
                     case 11: requestVersion = -807815551; return true; // SmcVariableGetGlobalStrings
                     case 12: requestVersion = 799628091; return true; // SmcVariableSetGlobalStrings
                     case 13: requestVersion = -1158824614; return true; // SmcParameterGetDoubles
                     case 14: requestVersion = -2093400466; return true; // SmcParameterSetDoubles
                     case 15: requestVersion = -223289714; return true; // SmcParameterGetStrings
                     case 16: requestVersion = 1172140657; return true; // SmcParameterSetStrings
                     // From subcode 17 onward the entries carry no trailing names, and nothing in
                     // this file ties them to a send method.
                     case 17: requestVersion = 115939054; return true;
                     case 18: requestVersion = -1725399066; return true;
                     case 19: requestVersion = -1415293200; return true;
                     case 20: requestVersion = 1030700334; return true;
                     case 21: requestVersion = 1609553184; return true;
                     case 22: requestVersion = 908262131; return true;
                     case 23: requestVersion = -735634550; return true;
                     case 24: requestVersion = -303818810; return true;
                     case 25: requestVersion = 1644017111; return true;
                     case 26: requestVersion = -1353590890; return true;
                     case 27: requestVersion = 1024319375; return true;
                     case 28: requestVersion = 1493161690; return true;
                     case 29: requestVersion = -415866160; return true;
                     case 30: requestVersion = -1390425874; return true;
                     case 31: requestVersion = -1099336396; return true;
                     case 32: requestVersion = 979869559; return true;
                     case 33: requestVersion = 43078419; return true;
                     case 34: requestVersion = 392560839; return true;
                     case 35: requestVersion = -1219240597; return true;
                     case 36: requestVersion = 344961473; return true;
                     case 37: requestVersion = -842487741; return true;
                     case 38: requestVersion = 1881697426; return true;
                     case 39: requestVersion = -934115973; return true;
                     case 40: requestVersion = -57411779; return true;
                     case 41: requestVersion = 1745482729; return true;
                     case 42: requestVersion = 1760184609; return true;
                     case 43: requestVersion = 479053909; return true;
                     case 44: requestVersion = -1245896932; return true;
                     case 45: requestVersion = -1522204451; return true;
                     case 46: requestVersion = -1632286777; return true;
                     // Subcode 47 has no entry and falls to the default, as do subcodes 49 through
                     // 54 after this case.
                     case 48: requestVersion = -1590862258; return true;
                     case 55: requestVersion = 42105311; return true;
                     case 56: requestVersion = 1513453587; return true;
                     case 57: requestVersion = -832981531; return true;
                     case 58: requestVersion = 113369598; return true;
                     case 59: requestVersion = 1600991197; return true;
                     case 60: requestVersion = -694665913; return true;
                     case 61: requestVersion = 653449426; return true;
                     case 62: requestVersion = 1347718804; return true;
                     // Subcode 63 has no entry, and 67 and 68 are also absent before case 69, so
                     // those keys return false.
                     case 64: requestVersion = 1615827040; return true;
                     case 65: requestVersion = -64932932; return true;
                     case 66: requestVersion = 35329684; return true;
                     case 69: requestVersion = 1973365726; return true;
                     case 70: requestVersion = 538975564; return true;
                     case 71: requestVersion = 1392247240; return true;
                     case 72: requestVersion = 801689256; return true;
                     case 73: requestVersion = -388309667; return true;
                     case 74: requestVersion = -1956900098; return true;
                     case 75: requestVersion = 1290049147; return true;
                     case 76: requestVersion = 171202957; return true;
                     case 77: requestVersion = 1972615789; return true;
                     case 78: requestVersion = 828474892; return true;
                     case 79: requestVersion = 316033569; return true;
                     case 80: requestVersion = 845348651; return true;
                     case 81: requestVersion = 736457288; return true;
                     case 82: requestVersion = 401079888; return true;
                     case 83: requestVersion = -2142770257; return true;
                     case 84: requestVersion = -83743696; return true;
                     case 85: requestVersion = -2115439201; return true;
                     case 86: requestVersion = -1039027442; return true;
                     case 87: requestVersion = -1332813179; return true;
                     case 88: requestVersion = -1004127943; return true;
                     // Subcodes 89 and 90 have no entry. Likewise 95 is absent before case 96, 104
                     // before case 105 and 116 before case 117.
                     case 91: requestVersion = -1086797522; return true;
                     case 92: requestVersion = -1326759233; return true;
                     case 93: requestVersion = 683928046; return true;
                     case 94: requestVersion = -345625520; return true;
                     case 96: requestVersion = -721059627; return true;
                     case 97: requestVersion = -1679595689; return true;
                     case 98: requestVersion = 586903275; return true;
                     case 99: requestVersion = -688242530; return true;
                     case 100: requestVersion = -1228625068; return true;
                     case 101: requestVersion = 1004866643; return true;
                     case 102: requestVersion = 1913130210; return true;
                     case 103: requestVersion = -1423044334; return true;
                     case 105: requestVersion = -117272839; return true;
                     case 106: requestVersion = 187941471; return true;
                     case 107: requestVersion = 492970118; return true;
                     case 108: requestVersion = 176213169; return true;
                     case 109: requestVersion = -1087349886; return true;
                     case 110: requestVersion = 1893108794; return true;
                     case 111: requestVersion = -22806351; return true;
                     case 112: requestVersion = -244415649; return true;
                     case 113: requestVersion = 205151373; return true;
                     case 114: requestVersion = -2001061629; return true;
                     case 115: requestVersion = 1849369171; return true;
                     case 117: requestVersion = 1019999303; return true;
                     case 118: requestVersion = 498360606; return true;
                     case 119: requestVersion = 861762347; return true;
                     case 120: requestVersion = -1655250986; return true;
                     case 121: requestVersion = -752924908; return true;
                     case 122: requestVersion = 752765534; return true;
                     case 123: requestVersion = 1760655133; return true;
                     case 124: requestVersion = 400722770; return true;
                     case 125: requestVersion = 1444679901; return true;
                     case 126: requestVersion = -239135117; return true;
                     case 127: requestVersion = -1909932892; return true;
                     case 128: requestVersion = 837127104; return true;
                     case 129: requestVersion = -1068612003; return true;
                     case 130: requestVersion = -2081822530; return true;
                     case 131: requestVersion = -135806456; return true;
                     case 132: requestVersion = 1989317899; return true;
                     case 133: requestVersion = -1388383330; return true;
                     case 134: requestVersion = -448543327; return true;
                     case 135: requestVersion = 573237784; return true;
                     case 136: requestVersion = -1305949955; return true;
                     case 137: requestVersion = 291123527; return true;
                     case 138: requestVersion = -2034000452; return true;
                     case 139: requestVersion = -1848679613; return true;
                     case 140: requestVersion = 1955780917; return true;
                     case 141: requestVersion = 1419257539; return true;
                     case 142: requestVersion = 1523431337; return true;
                     case 143: requestVersion = 1832669044; return true;
                     case 144: requestVersion = 41673720; return true;
                     case 145: requestVersion = -1398725347; return true;
                     // Opcode 3 returns 0 and false for subcodes above 145, for subcode 0 and for
                     // any subcode the cases above skip.
                     default: requestVersion = 0; return false;
                  }
               // Opcode 4 runs without gaps from subcode 1 to 27, then jumps to 50 and 51.
               // Subcodes 28 through 49 return false.
               case 4:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 698509424; return true;
                     case 2: requestVersion = -1657275739; return true;
                     case 3: requestVersion = -737560937; return true;
                     case 4: requestVersion = 477008244; return true;
                     case 5: requestVersion = -1454369005; return true;
                     case 6: requestVersion = -475397441; return true;
                     case 7: requestVersion = 622108442; return true;
                     case 8: requestVersion = -1127428273; return true;
                     case 9: requestVersion = -1573728936; return true;
                     case 10: requestVersion = -535533944; return true;
                     case 11: requestVersion = 1737656869; return true;
                     case 12: requestVersion = 725645447; return true;
                     case 13: requestVersion = 1858315061; return true;
                     case 14: requestVersion = 1382748422; return true;
                     case 15: requestVersion = -1875069479; return true;
                     case 16: requestVersion = 865766951; return true;
                     case 17: requestVersion = 1529662924; return true;
                     case 18: requestVersion = -124366297; return true;
                     case 19: requestVersion = -1721666899; return true;
                     case 20: requestVersion = 1326734431; return true;
                     case 21: requestVersion = 179417907; return true;
                     case 22: requestVersion = -1906722854; return true;
                     case 23: requestVersion = -1708461080; return true;
                     case 24: requestVersion = 743448481; return true;
                     case 25: requestVersion = 1265373883; return true;
                     case 26: requestVersion = -277993446; return true;
                     case 27: requestVersion = 1549662818; return true;
                     case 50: requestVersion = -1303229808; return true;
                     case 51: requestVersion = 1569242426; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcode 5 accepts only subcodes 1 and 2.
               case 5:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -1981065682; return true;
                     case 2: requestVersion = -1721194143; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcode 6 begins at subcode 2, so Opcode 6 with Subcode 1 falls to the default and
               // returns false. Its entries then run unbroken up to 33.
               case 6:
                  switch(routingKey.Subcode)
                  {
                     case 2: requestVersion = 640368108; return true;
                     case 3: requestVersion = -112822230; return true;
                     case 4: requestVersion = 1419679211; return true;
                     case 5: requestVersion = -1432481642; return true;
                     case 6: requestVersion = -753342292; return true;
                     case 7: requestVersion = -224558385; return true;
                     case 8: requestVersion = -915018889; return true;
                     case 9: requestVersion = -1319903592; return true;
                     case 10: requestVersion = 1878349824; return true;
                     case 11: requestVersion = -961564216; return true;
                     case 12: requestVersion = -1141279811; return true;
                     case 13: requestVersion = 1531133778; return true;
                     case 14: requestVersion = 503647103; return true;
                     case 15: requestVersion = 517467463; return true;
                     case 16: requestVersion = -2025600820; return true;
                     case 17: requestVersion = 995970760; return true;
                     case 18: requestVersion = -2025992865; return true;
                     case 19: requestVersion = 1481402955; return true;
                     case 20: requestVersion = -490137691; return true;
                     case 21: requestVersion = 1833394900; return true;
                     case 22: requestVersion = 2064899273; return true;
                     case 23: requestVersion = 2008538565; return true;
                     case 24: requestVersion = 690917104; return true;
                     case 25: requestVersion = -211261395; return true;
                     case 26: requestVersion = 940560997; return true;
                     case 27: requestVersion = -1006883100; return true;
                     case 28: requestVersion = 1395350511; return true;
                     case 29: requestVersion = -620220544; return true;
                     case 30: requestVersion = 60542206; return true;
                     case 31: requestVersion = 1288283781; return true;
                     case 32: requestVersion = 585353229; return true;
                     case 33: requestVersion = 679102175; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcode 7 covers subcodes 1 through 4 and nothing else.
               case 7:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 161898818; return true;
                     case 2: requestVersion = -914145965; return true;
                     case 3: requestVersion = 2145074364; return true;
                     case 4: requestVersion = -798769459; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcode 8 has two runs, subcodes 1 to 15 and 24 to 50. A key in the gap, such as
               // Subcode 20, returns 0 and false.
               case 8:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -2108615186; return true;
                     case 2: requestVersion = 540285662; return true;
                     case 3: requestVersion = 1439839529; return true;
                     case 4: requestVersion = -979151111; return true;
                     case 5: requestVersion = -1013405974; return true;
                     case 6: requestVersion = -67943641; return true;
                     case 7: requestVersion = -1933295426; return true;
                     case 8: requestVersion = -959124342; return true;
                     case 9: requestVersion = -1703561647; return true;
                     case 10: requestVersion = 220823592; return true;
                     case 11: requestVersion = 2045348951; return true;
                     case 12: requestVersion = 685034722; return true;
                     case 13: requestVersion = 1416258222; return true;
                     case 14: requestVersion = -1684726028; return true;
                     case 15: requestVersion = -499952429; return true;
                     case 24: requestVersion = 1323056746; return true;
                     case 25: requestVersion = -381866094; return true;
                     case 26: requestVersion = 156812495; return true;
                     case 27: requestVersion = -1684852040; return true;
                     case 28: requestVersion = 381675773; return true;
                     case 29: requestVersion = -907624200; return true;
                     case 30: requestVersion = -229367540; return true;
                     case 31: requestVersion = 266867180; return true;
                     case 32: requestVersion = -2065893255; return true;
                     case 33: requestVersion = -1679274950; return true;
                     case 34: requestVersion = -587793429; return true;
                     case 35: requestVersion = 143887825; return true;
                     case 36: requestVersion = 788707984; return true;
                     case 37: requestVersion = -1811422304; return true;
                     case 38: requestVersion = 1409677548; return true;
                     case 39: requestVersion = -822977957; return true;
                     case 40: requestVersion = -72797667; return true;
                     case 41: requestVersion = -415295845; return true;
                     case 42: requestVersion = 511780644; return true;
                     case 43: requestVersion = -1177963726; return true;
                     case 44: requestVersion = -1043110781; return true;
                     case 45: requestVersion = -830694736; return true;
                     case 46: requestVersion = 160151164; return true;
                     case 47: requestVersion = 1404732137; return true;
                     case 48: requestVersion = -1142715686; return true;
                     case 49: requestVersion = -1471725324; return true;
                     case 50: requestVersion = -1899224753; return true;
                     default: requestVersion = 0; return false;
                  }
               // Opcodes 9 through 15 hold short tables that start at subcode 1 with no gaps: four
               // entries for 9, three for 10, eight each for 11 and 12, and two each for 13, 14
               // and 15.
               case 9:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 247032582; return true;
                     case 2: requestVersion = 1569188183; return true;
                     case 3: requestVersion = 1047288659; return true;
                     case 4: requestVersion = 455372310; return true;
                     default: requestVersion = 0; return false;
                  }
               case 10:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 444317584; return true;
                     case 2: requestVersion = -418863773; return true;
                     case 3: requestVersion = -2102767971; return true;
                     default: requestVersion = 0; return false;
                  }
               case 11:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 426413505; return true;
                     case 2: requestVersion = -1039869745; return true;
                     case 3: requestVersion = 1046562763; return true;
                     case 4: requestVersion = 664670934; return true;
                     case 5: requestVersion = -906375435; return true;
                     case 6: requestVersion = -682946564; return true;
                     case 7: requestVersion = 1246857243; return true;
                     case 8: requestVersion = -1208501230; return true;
                     default: requestVersion = 0; return false;
                  }
               case 12:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = 960024729; return true;
                     case 2: requestVersion = 347133742; return true;
                     case 3: requestVersion = -829347843; return true;
                     case 4: requestVersion = 1482582232; return true;
                     case 5: requestVersion = 238452187; return true;
                     case 6: requestVersion = -1397323954; return true;
                     case 7: requestVersion = -1310719302; return true;
                     case 8: requestVersion = 1667155210; return true;
                     default: requestVersion = 0; return false;
                  }
               case 13:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -156746862; return true;
                     case 2: requestVersion = 371150956; return true;
                     default: requestVersion = 0; return false;
                  }
               case 14:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -1352497567; return true;
                     case 2: requestVersion = -1981863743; return true;
                     default: requestVersion = 0; return false;
                  }
               case 15:
                  switch(routingKey.Subcode)
                  {
                     case 1: requestVersion = -557003218; return true;
                     case 2: requestVersion = -1209859615; return true;
                     default: requestVersion = 0; return false;
                  }
            }

            // Only opcodes that the outer switch does not list reach this point, because every
            // inner branch returns. The out parameter must be assigned before the method returns,
            // so it gets 0 with false, the same result as an unknown subcode. Example: Opcode 16
            // with any subcode ends here.
            requestVersion = 0;
            return false;
         }
         /// <summary>
         /// Passes the request to requestLayer.SendRequest with a span of 5000 milliseconds (five
         /// seconds) and casts the result to RegisterResponse. A result of any other type makes the
         /// explicit cast throw InvalidCastException. The version table's trailing comment puts
         /// this method at Opcode 2, Subcode 1.
         /// </summary>
         public RegisterResponse ServerRegister(RegisterRequest request)
         {
            return (RegisterResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same send-and-cast pattern as ServerRegister. The version table names this method at
         /// Opcode 2, Subcode 2, which maps to -663976054.
         /// </summary>
         public UnregisterResponse ServerUnregister(UnregisterRequest request)
         {
            return (UnregisterResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The 5000 ms span is a literal written in each method, so changing the wait for this
         /// request means editing this line alone. The table lists this method at Opcode 2, Subcode
         /// 3.
         /// </summary>
         public GetClientsResponse ServerGetClients(GetClientsRequest request)
         {
            return (GetClientsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// No check is made on request here; it goes to the request layer as given. The table
         /// lists this method at Opcode 2, Subcode 4.
         /// </summary>
         public GetAvailableHyperWireCardsResponse ServerGetAvailableHyperWireCards(GetAvailableHyperWireCardsRequest request)
         {
            return (GetAvailableHyperWireCardsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The cast must match what the layer returns for this request, or InvalidCastException
         /// follows. The table names this method at Opcode 2, Subcode 5.
         /// </summary>
         public GetAllClientPermissionsResponse ServerGetAllClientPermissions(GetAllClientPermissionsRequest request)
         {
            return (GetAllClientPermissionsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same pattern; the version table names this method at Opcode 2, Subcode 6, which maps to
         /// 553029769.
         /// </summary>
         public GetMyClientPermissionsResponse ServerGetMyClientPermissions(GetMyClientPermissionsRequest request)
         {
            return (GetMyClientPermissionsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Sends with the shared five-second span; the table lists this method at Opcode 2,
         /// Subcode 7.
         /// </summary>
         public GetAccessControlStatusResponse ServerGetAccessControlStatus(GetAccessControlStatusRequest request)
         {
            return (GetAccessControlStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 2, Subcode 8, which maps to -995700768.
         /// </summary>
         public GetDomainInformationResponse ServerGetDomainInformation(GetDomainInformationRequest request)
         {
            return (GetDomainInformationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same five-second send and cast; the table names this method at Opcode 2, Subcode 9.
         /// </summary>
         public SetDateTimeInformationResponse ServerSetDateTimeInformation(SetDateTimeInformationRequest request)
         {
            return (SetDateTimeInformationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 2, Subcode 10, which maps to 1014559704.
         /// </summary>
         public GetDateTimeInformationResponse ServerGetDateTimeInformation(GetDateTimeInformationRequest request)
         {
            return (GetDateTimeInformationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same pattern; the table names this method at Opcode 2, Subcode 11.
         /// </summary>
         public ConvertToDateTimeInformationResponse ServerConvertToDateTimeInformation(ConvertToDateTimeInformationRequest request)
         {
            return (ConvertToDateTimeInformationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 2, Subcode 12, which maps to 1482561261.
         /// </summary>
         public SetTimeZoneResponse ServerSetTimeZone(SetTimeZoneRequest request)
         {
            return (SetTimeZoneResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The last method tied to opcode 2; the table names it at Subcode 13, the highest subcode
         /// opcode 2 accepts.
         /// </summary>
         public LogCommunicationClearResponse ServerLogCommunicationClear(LogCommunicationClearRequest request)
         {
            return (LogCommunicationClearResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The first method tied to opcode 3; the table names it at Subcode 1, which maps to
         /// -372864281. It uses the same five-second span as the server methods.
         /// </summary>
         public StopResponse SmcStop(StopRequest request)
         {
            return (StopResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 5, the next entry after the skipped
         /// subcodes 2 through 4.
         /// </summary>
         public StatusGetItemsResponse SmcStatusGetItems(StatusGetItemsRequest request)
         {
            return (StatusGetItemsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same send-and-cast pattern; the table names this method at Opcode 3, Subcode 6.
         /// </summary>
         public StatusGetDriveInfoItemsResponse SmcStatusGetDriveInfoItems(StatusGetDriveInfoItemsRequest request)
         {
            return (StatusGetDriveInfoItemsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 7, which maps to 492115099.
         /// </summary>
         public VariableGetGlobalRealsResponse SmcVariableGetGlobalReals(VariableGetGlobalRealsRequest request)
         {
            return (VariableGetGlobalRealsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same pattern; the table names this method at Opcode 3, Subcode 8.
         /// </summary>
         public VariableSetGlobalRealsResponse SmcVariableSetGlobalReals(VariableSetGlobalRealsRequest request)
         {
            return (VariableSetGlobalRealsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 9, which maps to -1215237187.
         /// </summary>
         public VariableGetGlobalIntegersResponse SmcVariableGetGlobalIntegers(VariableGetGlobalIntegersRequest request)
         {
            return (VariableGetGlobalIntegersResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same five-second send and cast; the table names this method at Opcode 3, Subcode 10.
         /// </summary>
         public VariableSetGlobalIntegersResponse SmcVariableSetGlobalIntegers(VariableSetGlobalIntegersRequest request)
         {
            return (VariableSetGlobalIntegersResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 11, which maps to -807815551.
         /// </summary>
         public VariableGetGlobalStringsResponse SmcVariableGetGlobalStrings(VariableGetGlobalStringsRequest request)
         {
            return (VariableGetGlobalStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same pattern; the table names this method at Opcode 3, Subcode 12.
         /// </summary>
         public VariableSetGlobalStringsResponse SmcVariableSetGlobalStrings(VariableSetGlobalStringsRequest request)
         {
            return (VariableSetGlobalStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 13, which maps to -1158824614.
         /// </summary>
         public ParameterGetDoublesResponse SmcParameterGetDoubles(ParameterGetDoublesRequest request)
         {
            return (ParameterGetDoublesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// Same send-and-cast pattern; the table names this method at Opcode 3, Subcode 14.
         /// </summary>
         public ParameterSetDoublesResponse SmcParameterSetDoubles(ParameterSetDoublesRequest request)
         {
            return (ParameterSetDoublesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The table lists this method at Opcode 3, Subcode 15, which maps to -223289714.
         /// </summary>
         public ParameterGetStringsResponse SmcParameterGetStrings(ParameterGetStringsRequest request)
         {
            return (ParameterGetStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
         /// <summary>
         /// The last send method in this file; the table names it at Opcode 3, Subcode 16, the
         /// highest subcode that carries a trailing name.
         /// </summary>
         public ParameterSetStringsResponse SmcParameterSetStrings(ParameterSetStringsRequest request)
         {
            return (ParameterSetStringsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
         }
      }
   }
}
