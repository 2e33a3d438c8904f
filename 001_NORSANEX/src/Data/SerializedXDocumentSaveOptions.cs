namespace NORSANEX.Data
{
    /// <summary>
    /// Cast to System.Xml.Linq.SaveOptions by SerializedXDocument.ToString, so the values are
    /// those of SaveOptions.
    /// </summary>
    [System.Flags]
    public enum SerializedXDocumentSaveOptions
    {
        None = 0,
        DisableFormatting = 1
    }
}
