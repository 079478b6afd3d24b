using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// A network layer that leverages memory to provide direct in-process communication.
    /// </summary>
    public class MemoryNetworkLayer : INetworkLayer
    {
        /// <summary>
        /// Both ends share this source, so Disconnect on either end cancels receives on both.
        /// </summary>
        private readonly CancellationTokenSource disconnectCancellationTokenSource;
        private readonly BlockingCollection<byte[]> sendQueue;
        private readonly BlockingCollection<byte[]> receiveQueue;

        private MemoryNetworkLayer(CancellationTokenSource disconnectCancellationTokenSource, BlockingCollection<byte[]> sendQueue, BlockingCollection<byte[]> receiveQueue)
        {
            this.disconnectCancellationTokenSource = disconnectCancellationTokenSource;
            this.sendQueue = sendQueue;
            this.receiveQueue = receiveQueue;
            this.IsConnected = true;
        }

        public bool IsConnected { get;  private set; }

        /// <summary>
        /// Creates two interconnected network layers.
        /// Any data sent on one by <see cref="SendData(byte[])"/> will be received on the other by calling <see cref="ReceiveData"/>, and vice-versa
        /// </summary>
        public static void CreateConnection(out MemoryNetworkLayer memoryNetworkLayerA, out MemoryNetworkLayer memoryNetworkLayerB)
        {
            // The queues are crossed: A sends into sendQueueA, which B reads as its receive queue,
            // and the reverse holds for sendQueueB.
            BlockingCollection<byte[]> sendQueueA = new BlockingCollection<byte[]>();
            BlockingCollection<byte[]> sendQueueB = new BlockingCollection<byte[]>();

            CancellationTokenSource disconnectCancellationTokenSource = new();

            memoryNetworkLayerA = new MemoryNetworkLayer(disconnectCancellationTokenSource, sendQueueA, sendQueueB);
            memoryNetworkLayerB = new MemoryNetworkLayer(disconnectCancellationTokenSource, sendQueueB, sendQueueA);
        }

        /// <summary>
        /// Sends the chunk data to the destination that <see cref="ReceiveData"/> will receive on.
        /// </summary>
        public void SendData(byte[] data)
        {
            // IsConnected is set false only by this end's own Disconnect.
            if (!IsConnected)
            {
                throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantSend();
            }

            // Create a copy of the sent data
            this.sendQueue.Add(data.ToArray());
        }

        /// <summary>
        /// Waits for and receives the next chunk of data on this network layer.
        /// </summary>
        public byte[] ReceiveData()
        {
            if (!IsConnected)
            {
                throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
            }

            // Once either end disconnects, the canceled token makes Take throw, and that becomes
            // the disconnected exception below.
            try
            {
                // This blocks until either:
                //   a) We get some data
                //   b) We disconnect
                return this.receiveQueue.Take(disconnectCancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
                // This means we disconnected
                throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
            }
        }

        public void Disconnect()
        {
            // The flag goes false before the cancel, so calls made after this throw immediately
            // instead of waiting.
            IsConnected = false;
            disconnectCancellationTokenSource.Cancel();
        }
    }
}
