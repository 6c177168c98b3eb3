namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.MobileServer
{
    /// <summary>
    /// Connection data for the mobile server.
    /// </summary>
    public class MobileServerSettings
    {
        public string Host { get; set; }
        public bool Https { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public string ServerId { get; set; }

        public override string ToString()
        {
            return $"{(Https? "https://" : "http://")}{Host}:{Port}";
        }
    }
}
