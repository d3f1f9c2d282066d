namespace LicenseClient
{
    /// <summary>
    /// The lock code of a machine, shown as its text.
    /// </summary>
    public class ComputerCode
    {
        private readonly string _code;

        public ComputerCode(string code)
        {
            _code = code;
        }

        public override string ToString()
        {
            return _code;
        }
    }
}
