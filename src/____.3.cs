/// <summary>
/// Holds the PlayerPrefs key names shared by the score, title and volume scripts.
/// </summary>
public class 分数储存
{
    public const string 当前分数 = "当前分数";
    public const string 最高分数 = "最高分数";
    public const string 音乐 = "音乐";
    public const string 音效 = "音效";
}
