// Plain stand-in for EZ GUI's (AnBSoft) SpriteText, written from the game's callers.
// maxWidth (in characters; 0 = no wrap) stands in for the text's world width: the display lines are the text's
// lines ('\n') word-wrapped at maxWidth characters.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string text = "";
    public float maxWidth = 30;

    static readonly Regex ColorTag = new Regex(@"\[#[0-9A-Fa-f]{6}([0-9A-Fa-f]{2})?\]");

    public string Text
    {
        get { return text ?? ""; }
        set { text = value ?? ""; }
    }

    // The text without its [#RRGGBB] colour tags.
    public string PlainText { get { return ColorTag.Replace(Text, ""); } }

    public int GetDisplayLineCount() { return Lines().Count; }

    // For a char index of PlainText: its display line, and that line's chars in PlainText from lineStart to
    // lineEnd, both included (lineEnd = lineStart - 1 for an empty line). An index past the end gives the last line.
    public void GetDisplayLineCount(int charIndex, ref int line, ref int lineStart, ref int lineEnd)
    {
        List<int[]> lines = Lines();
        int i = 0;
        while (i < lines.Count - 1 && charIndex >= lines[i][2]) ++i;
        line = i;
        lineStart = lines[i][0];
        lineEnd = lines[i][1] - 1;
    }

    // Each display line as {start, end of its visible chars (excluded), end of the chars it owns (excluded)}.
    List<int[]> Lines()
    {
        string s = PlainText;
        int width = (int)maxWidth;
        List<int[]> lines = new List<int[]>();
        int pos = 0;
        while (true)
        {
            int hardEnd = s.IndexOf('\n', pos);
            if (hardEnd < 0) hardEnd = s.Length;
            int start = pos;
            while (width > 0 && hardEnd - start > width)
            {
                int brk = s.LastIndexOf(' ', start + width, width + 1);
                if (brk > start)
                {
                    int visEnd = brk;
                    while (visEnd > start && s[visEnd - 1] == ' ') --visEnd;
                    int next = brk + 1;
                    while (next < hardEnd && s[next] == ' ') ++next;
                    lines.Add(new int[] { start, visEnd, next });
                    start = next;
                }
                else
                {
                    lines.Add(new int[] { start, start + width, start + width });
                    start += width;
                }
            }
            lines.Add(new int[] { start, hardEnd, hardEnd + 1 });
            if (hardEnd >= s.Length) break;
            pos = hardEnd + 1;
        }
        return lines;
    }
}
