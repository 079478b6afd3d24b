using System;
using System.Reflection;
using System.Security.Cryptography;
using Garvaren.Automation1.Communication.ClientServer;
using NaCl;

namespace Garvaren.Automation1.Communication.Handshake
{
    /// <summary>
    /// Runs the connection handshake on a freshly connected network layer, before any chunk is
    /// sent. The client offers its handshake version and the server answers with the version it
    /// takes (Unknown if it has none in common). Then both sides exchange Curve25519 public keys
    /// (Version1Step1KeyExchange), and the log-in (Version1Step2LogIn) travels in both directions
    /// inside a Version1SecureTransmit, encrypted and authenticated with the shared key
    /// (XSalsa20-Poly1305). A connect error id other than 0 in a reply ends the handshake with the
    /// exception <see cref="ExceptionResolver"/> gives for that id.
    /// </summary>
    internal sealed class Handshaker
    {
        private const int NoError = 0;

        /// <summary>
        /// Runs the client side: offers the handshake version, exchanges keys and logs in with the
        /// given credentials. Returns the client id the server gave this connection.
        /// </summary>
        public void DoClientHandshake(INetworkLayer networkLayer, string userName, string password, out int clientId, out int clientInstanceNumber, out int serverInstanceNumber, out VersionNumber serverVersion)
        {
            clientInstanceNumber = new Random().Next(1000, 10000);

            networkLayer.SendData(BitConverter.GetBytes((int)HandshakeVersion.Version1));
            if (readHandshakeVersion(networkLayer.ReceiveData()) != HandshakeVersion.Version1)
            {
                throw ExceptionResolver.CommunicationException_Connect_NoCommonHandshakeVersion();
            }

            Curve25519XSalsa20Poly1305.KeyPair(out byte[] clientSecretKey, out byte[] clientPublicKey);
            networkLayer.SendData(new Version1Step1KeyExchangeSend(clientPublicKey).ToBytes());
            Version1Step1KeyExchangeReply keyExchangeReply = Version1Step1KeyExchangeReply.CreateFrom(networkLayer.ReceiveData());
            throwOnConnectError(keyExchangeReply.ConnectErrorId);

            using (Curve25519XSalsa20Poly1305 box = createBox(clientSecretKey, keyExchangeReply.ServerPublicKey))
            {
                var logIn = new Version1Step2LogInSend(userName, password, currentVersion(), clientInstanceNumber);
                networkLayer.SendData(encrypt(box, logIn.ToBytes()).ToBytes());

                Version1Step2LogInReply logInReply = Version1Step2LogInReply.CreateFrom(decrypt(box, Version1SecureTransmit.CreateFrom(networkLayer.ReceiveData())));
                throwOnConnectError(logInReply.ConnectErrorId);

                clientId = logInReply.ClientId;
                serverInstanceNumber = logInReply.ServerInstanceNumber;
                serverVersion = logInReply.ServerSoftwareVersion;
            }
        }

        /// <summary>
        /// Runs the server side for the client with id <paramref name="clientId"/>. The user is
        /// checked with <paramref name="authenticateUserDelegate"/> (client id, user name,
        /// password), which returns a number of at least 0 for a user it accepts.
        /// <paramref name="logInAction"/> runs once the user is accepted, before the client is told
        /// so. A refused step is answered with its connect error id and then thrown here.
        /// </summary>
        public void DoServerHandshake(INetworkLayer networkLayer, Func<int, string, string, int> authenticateUserDelegate, Action logInAction, int serverInstanceNumber, int clientId, out int clientInstanceNumber, out VersionNumber clientVersionNumber)
        {
            if (readHandshakeVersion(networkLayer.ReceiveData()) != HandshakeVersion.Version1)
            {
                networkLayer.SendData(BitConverter.GetBytes((int)HandshakeVersion.Unknown));
                throw ExceptionResolver.CommunicationException_Connect_NoCommonHandshakeVersion();
            }
            networkLayer.SendData(BitConverter.GetBytes((int)HandshakeVersion.Version1));

            Version1Step1KeyExchangeSend keyExchange = Version1Step1KeyExchangeSend.CreateFrom(networkLayer.ReceiveData());
            Curve25519XSalsa20Poly1305.KeyPair(out byte[] serverSecretKey, out byte[] serverPublicKey);
            Curve25519XSalsa20Poly1305 box;
            try
            {
                box = createBox(serverSecretKey, keyExchange.ClientPublicKey);
            }
            catch (ControllerException ex)
            {
                networkLayer.SendData(new Version1Step1KeyExchangeReply(serverPublicKey, ex.Error).ToBytes());
                throw;
            }
            networkLayer.SendData(new Version1Step1KeyExchangeReply(serverPublicKey, NoError).ToBytes());

            using (box)
            {
                Version1Step2LogInSend logIn = Version1Step2LogInSend.CreateFrom(decrypt(box, Version1SecureTransmit.CreateFrom(networkLayer.ReceiveData())));
                clientInstanceNumber = logIn.ClientInstanceNumber;
                clientVersionNumber = logIn.ClientSoftwareVersion;

                if (authenticateUserDelegate(clientId, logIn.UserName_String, logIn.Password_String) < 0)
                {
                    ControllerException refusal = ExceptionResolver.CommunicationException_Connect_IncorrectCredentials();
                    networkLayer.SendData(encrypt(box, new Version1Step2LogInReply(clientId, currentVersion(), serverInstanceNumber, refusal.Error).ToBytes()).ToBytes());
                    throw refusal;
                }

                logInAction();
                networkLayer.SendData(encrypt(box, new Version1Step2LogInReply(clientId, currentVersion(), serverInstanceNumber, NoError).ToBytes()).ToBytes());
            }
        }

        private static HandshakeVersion readHandshakeVersion(byte[] data)
        {
            if (data == null || data.Length != sizeof(int))
            {
                throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep("handshake version");
            }
            return (HandshakeVersion)BitConverter.ToInt32(data, 0);
        }

        private static void throwOnConnectError(int connectErrorId)
        {
            if (connectErrorId != NoError)
            {
                ExceptionResolver.ResolveAndThrow(connectErrorId);
            }
        }

        /// <summary>The software version this side reports: the version of this assembly.</summary>
        private static VersionNumber currentVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return new VersionNumber(version.Major, version.Minor, version.Build, version.Revision);
        }

        private static Curve25519XSalsa20Poly1305 createBox(byte[] ownSecretKey, byte[] otherPublicKey)
        {
            if (otherPublicKey == null || otherPublicKey.Length != Curve25519XSalsa20Poly1305.PublicKeyLength)
            {
                throw ExceptionResolver.InternalErrorException_Connect_BadKeyExchange();
            }
            return new Curve25519XSalsa20Poly1305(ownSecretKey, otherPublicKey);
        }

        private static Version1SecureTransmit encrypt(Curve25519XSalsa20Poly1305 box, byte[] data)
        {
            var nonce = new byte[XSalsa20Poly1305.NonceLength];
            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(nonce);
            }
            var secureData = new byte[data.Length + XSalsa20Poly1305.TagLength];
            box.Encrypt(secureData, 0, data, 0, data.Length, nonce, 0);
            return new Version1SecureTransmit(nonce, secureData);
        }

        private static byte[] decrypt(Curve25519XSalsa20Poly1305 box, Version1SecureTransmit secureTransmit)
        {
            if (secureTransmit.Nonce_Length != XSalsa20Poly1305.NonceLength || secureTransmit.SecureData_Length < XSalsa20Poly1305.TagLength)
            {
                throw ExceptionResolver.InternalErrorException_Connect_BadSecureData();
            }
            var data = new byte[secureTransmit.SecureData_Length - XSalsa20Poly1305.TagLength];
            if (!box.TryDecrypt(data, 0, secureTransmit.SecureData, 0, secureTransmit.SecureData_Length, secureTransmit.Nonce, 0))
            {
                throw ExceptionResolver.InternalErrorException_Connect_BadSecureData();
            }
            return data;
        }
    }
}
