/// <summary>
/// Key passed with ad callbacks to AndroidTool's CallAdEvent and RemoveEvent; None, value 0, is its
/// only member.
/// </summary>
public enum AndroidToolEnum
{
    None = 0,
}
