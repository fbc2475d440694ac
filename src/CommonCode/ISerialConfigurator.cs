/*
 * Contract for configuring a receiver over a serial link: turning required and logging messages on
 * or off, querying, saving, writing out and restoring its settings.
 */
namespace CommonCode
{
    public interface ISerialConfigurator
    {
        void SetupRequiredMessages(bool bStopQueryFlag);
        void TurnOffRequiredMessages();
        void ReQueryReceiverSettings();
        void SwapRxApplications();
        void SaveReceiverSettings();
        void WriteOutReceiverConfig();
        void RestoreReceiverConfig();
        void WriteOutChangedS320Settings();
        void QueryS320Settings(bool WriteOutAllCommands, bool ResetVariables);
        void WriteOutLoggingMessages(bool bDelay);
        void TurnOffLoggingMessages();
    }
}
