namespace NORSANEX {

/// <summary>
/// A record of a device dataset: its text for the search filters.
/// </summary>
public interface IDatasetObject {
  string FullTextIndex { get; }
}

}
