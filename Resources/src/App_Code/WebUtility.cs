namespace WebUtility
{
    /// <summary>
    /// 购物车输入框的文字处理
    /// </summary>
    public static class WebUtility
    {
        /// <summary>
        /// 去掉首尾空白,最多取 maxLength 个字
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            text = (text ?? "").Trim();
            return text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
    }
}
