namespace IxtaNia
{
    /// <summary>
    /// A hardware entry by name: an installed driver (InstalledHardwareInfo) or a catalogue download
    /// (AvailableHardwareInfo).
    /// </summary>
    abstract class HardwareInfo
    {
        protected string m_sName;

        public string Name
        {
            get { return m_sName; }
        }
    }
}
