using UnityEngine;

/// <summary>
/// Label shown in the inspector for an enum member or an enum field.
/// </summary>
public class EnumLabelAttribute : PropertyAttribute
{
    public string label;

    public EnumLabelAttribute(string label)
    {
        this.label = label;
    }
}
