namespace TalmeVel
{
    /// <summary>
    /// archivobox is the address Options reads the expiry date from. None is set, so the download
    /// fails and Options keeps its offline branch.
    /// </summary>
    public class Security
    {
        public string archivobox = "";
    }
}
