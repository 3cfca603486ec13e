using System;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace Ellalin.Metrology.Can.ErrorTracking
{
    /// <summary>
    /// Follows one node's errors: each EMCY message the node sends on the shared bridge is handed
    /// to Record (on the bridge's receive thread).
    /// </summary>
    public abstract class CanErrorTracker : IDisposable
    {
        public byte NodeId { get; private set; }

        internal void Attach(byte nodeId)
        {
            NodeId = nodeId;
            EllalinCanBridge.Instance.EllalinCanEmcyReceived += OnEmcyReceived;
        }

        public void Dispose()
        {
            EllalinCanBridge.Instance.EllalinCanEmcyReceived -= OnEmcyReceived;
        }

        protected abstract void Record(Emergency emergency);

        private void OnEmcyReceived(object sender, EllalinCanEmcyReceivedEventArgs e)
        {
            if (e.Emergency.NodeId == NodeId)
            {
                Record(e.Emergency);
            }
        }
    }
}
