// Stand-in for the UI library's widgets (NGUI UIPanel, UILabel, UIGrid): no drawing, a label
// prints its text instead.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
    private string mText = "";

    public string text
    {
        get { return mText; }
        set
        {
            mText = value;
            Runner.Print(gameObject, value);
        }
    }
}

/// <summary>Lays out its children again when asked; there is no layout to draw here.</summary>
public class UIGrid : MonoBehaviour
{
    public bool repositionNow;

    public void Reposition()
    {
        repositionNow = false;
    }

    void Update()
    {
        if (repositionNow) Reposition();
    }
}
