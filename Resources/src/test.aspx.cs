/*
 * Builds a string by keeping printable ASCII and spaces and mapping every other character through
 * a range lookup on its two-byte gb2312 code. Page_Load writes the result for a fixed string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class test : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write(GetPYString("中华人民共和国"));
    }

    public string GetPYString(string str)
    {
        string tempStr = "";
        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            // Codes 33 to 126 are copied; 32 becomes a space; all others, tabs and newlines
            // included, go to GetPYChar.
            if (c >= 33 && c <= 126)
            {
                tempStr += c.ToString();
            }
            else if (c != 32)
            {
                tempStr += GetPYChar(c.ToString());
            }
            else
            {
                tempStr += " ";
            }
        }
        return tempStr;

    }
    public string GetPYChar(string c)
    {
        byte[] array = System.Text.Encoding.GetEncoding("gb2312").GetBytes(c);
        // Characters that encode to a single byte give an empty string.
        if (array.Length < 2) return "";

        // Only the first two bytes are combined, high byte first.
        int i = array[0] * 256 + array[1];
       
        // Each check returns the letter of the first threshold the code lies below; for example
        // 0xB0A1 passes this test but is below 0xB0C5, giving "a". Codes from 0xD7FA up give "".
        if (i < 0xB0A1) return "";
        if (i < 0xB0C5) return "a";
        if (i < 0xB2C1) return "b";
        if (i < 0xB4EE) return "c";
        if (i < 0xB6EA) return "d";
        if (i < 0xB7A2) return "e";
        if (i < 0xB8C1) return "f";
        if (i < 0xB9FE) return "g";
        if (i < 0xBBF7) return "h";
        if (i < 0xBFA6) return "j";
        if (i < 0xC0AC) return "k";
        if (i < 0xC2E8) return "l";
        if (i < 0xC4C3) return "m";
        if (i < 0xC5B6) return "n";
        if (i < 0xC5BE) return "o";
        if (i < 0xC6DA) return "p";
        if (i < 0xC8BB) return "q";
        if (i < 0xC8F6) return "r";
        if (i < 0xCBFA) return "s";
        if (i < 0xCDDA) return "t";
        if (i < 0xCEF4) return "w";
        if (i < 0xD1B9) return "x";
        if (i < 0xD4D1) return "y";
        if (i < 0xD7FA) return "z";

        return "";
    }
}
