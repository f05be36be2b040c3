using UnityEngine;

using System;

/// <summary>
/// Serializable so UIMenus entries can be edited in the Inspector.
/// </summary>
[Serializable]
public class UI_Screen {//just a serializable class
    public string UI_Name;
    public GameObject UI_Gameobject;
}
