namespace Rules
{
    // Only constructed (manage/ADAdd, manage/pageAdd); no member is called.
    public class global
    {
    }
}
