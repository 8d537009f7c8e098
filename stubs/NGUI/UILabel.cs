// Stand-in for NGUI's UILabel: a widget showing a text (NGUI replacement).
public class UILabel : UIWidget
{
    string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; MarkAsChanged(); }
    }
}
