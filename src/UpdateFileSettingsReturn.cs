namespace IxvaRo
{
    /// <summary>
    /// What one icacls or attrib run gave: whether it succeeded, and what it printed.
    /// </summary>
    public class UpdateFileSettingsReturn
    {
        public bool Success { get; set; }

        public string StdOut { get; set; }
    }
}
