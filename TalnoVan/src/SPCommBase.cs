/*
 * Declares the option sets for a serial link (protocol, flow control, parity and stop bits) and
 * the callback interface through which communication code reports messages, a progress range, and
 * bytes sent and received, as text or as hex.
 */
using System.Windows.Forms;

namespace TalnoVan
{
    public enum EProtocols
    {
        protocolKirk,
        protocolSMS,
        protocolTAP,
        protocolScopeIn,
        protocolSpectralink
    }

    public enum EFlowControls
    {
        FLOW_CONTROL_NONE,
        FLOW_CONTROL_HW
    }

    public enum EParities
    {
        PARITY_NONE,
        PARITY_ODD,
        PARITY_EVEN
    }

    public enum EStopBits
    {
        STOP_BITS_1,
        STOP_BITS_2
    }

    public interface ISPCommsListener
    {
        void updateNotification(string msg);
        void setProgressBarRange(int min, int max);
        void updateRxDisplay(int numBytes, byte[] buf);
        void updateTxDisplay(int numBytes, byte[] buf);
        void updateRxDisplayHex(int numBytes, byte[] buf);
        void updateTxDisplayHex(int numBytes, byte[] buf);
    }
}
