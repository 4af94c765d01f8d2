using System;

/// <summary>
/// Marks a class whose texts are shown in the player's language.
/// </summary>
public class LanguageAttribute : Attribute {
}
