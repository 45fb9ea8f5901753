using UnityEngine;
public class GUIExtension : GUI {
 
public static string TextField (Rect rectToPlace, string stringToEdit, string stringAsDefault, GUIStyle styleOfChoice = null) {
//-----
    GUI.SetNextControlName (stringAsDefault);//Names the text field so its focus can be checked.
 
if (styleOfChoice != null)
{
//User provided a style? OK!
    stringToEdit = GUI.TextField (rectToPlace, stringToEdit, styleOfChoice);
}
else {//No style provided? just make this look like "GUI.Textfield".
    stringToEdit = GUI.TextField (rectToPlace, stringToEdit);
}
//-----
    if (Event.current.type == EventType.Repaint)
    {
        if (GUI.GetNameOfFocusedControl () == stringAsDefault)
        {
        //If clicked on the textfield
            if (stringToEdit == stringAsDefault)
            {
                stringToEdit = string.Empty;
            }
        }
        else if (stringToEdit == string.Empty)
        {
        // Got nothing in string? revert back to the default.
            stringToEdit = stringAsDefault;
        }
    }
 
    return stringToEdit;
}
}
