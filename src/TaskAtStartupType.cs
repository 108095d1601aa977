/// <summary>
/// One startup task entry: name, enabled flag and parameter text.
/// </summary>
public struct TaskAtStartupType
{
    public string Name;
    public bool Enabled;
    public string Parameters;
}
