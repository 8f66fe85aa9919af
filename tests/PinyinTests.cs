/*
 * Checks full pinyin from ConvertHzToPz_Gb2312 and upper-case initials from StrToPinyin, with
 * other text passed through unchanged. Also checks that the demo page at /test.aspx begins with
 * lower-case initials.
 */
using SqlServerTask;
using Xunit;

public class PinyinTests
{
    [Fact]
    public void ConvertGivesFullPinyinAndKeepsOtherText()
    {
        Assert.Equal("zhongguoshoujidiannaofuzhuangazuo", ConvertHzToPz_Gb2312.Convert("中国手机电脑服装啊座"));
        // Latin text and level-2 hanzi (not pinyin-ordered) stay as they are.
        Assert.Equal("abc123亍", ConvertHzToPz_Gb2312.Convert("abc123亍"));
    }

    [Fact]
    public void GetChineseSpellGivesInitials()
    {
        Assert.Equal("ZGSJ-x1", StrToPinyin.GetChineseSpell("中国手机-x1"));
    }

    [Fact]
    public void DemoPageShowsInitialsOfItsText()
    {
        Assert.StartsWith("zhrmghg", new Web().Get("/test.aspx"));
    }
}
