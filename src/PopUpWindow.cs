using UnityEngine;
using System.Collections;

/// <summary>
/// The pop-ups that the menu and the quiz open: a pack picker, the guide, a dialog, a question and the
/// competition entry form. The caller calls a Show method in each OnGUI pass while its pop-up is
/// open; the method draws the pop-up and returns what was pressed.
/// </summary>
public class PopUpWindow : MonoBehaviour 
{
	public GUIStyle boxStyle;
	public GUIStyle textStyle;
	public GUIStyle buttonStyle;
	public GUIStyle fieldStyle;
	public GUIStyle toggleStyle;
	
	// The competition's entry server.
	public string entryURL;
	
	// True while no pop-up is open.
	public bool popUpDeActive = true;
	
	private float width = 0;
	private float height = 0;
	
	private Rect layoutBox;
	private Rect layoutText;
	private Rect layoutToggle;
	private Rect layoutMessage;
	private Rect layoutLeftButton;
	private Rect layoutMiddleButton;
	private Rect layoutRightButton;
	
	private float openTime = -1;
	private int guidePage = 0;
	private int answer = -1;
	
	private int formPage = 0;
	private string[] formFields = new string[7];
	private bool formConsent = false;
	private bool formWaiting = false;
	private bool formSent = false;
	private string formMessage = string.Empty;
	
	void Start()
	{
		width = Screen.width;
		height = Screen.height;
		
		layoutBox = new Rect(width * 0.1f, height * 0.1f, width * 0.8f, height * 0.8f);
		layoutText = new Rect(width * 0.15f, height * 0.15f, width * 0.7f, height * 0.3f);
		layoutToggle = new Rect(width * 0.15f, height * 0.62f, width * 0.7f, height * 0.07f);
		layoutMessage = new Rect(width * 0.15f, height * 0.7f, width * 0.7f, height * 0.07f);
		layoutLeftButton = new Rect(width * 0.15f, height * 0.78f, width * 0.2f, height * 0.1f);
		layoutMiddleButton = new Rect(width * 0.4f, height * 0.78f, width * 0.2f, height * 0.1f);
		layoutRightButton = new Rect(width * 0.65f, height * 0.78f, width * 0.2f, height * 0.1f);
	}
	
	/// <summary>
	/// Picker: texts[0] is the title and the rest the choices. Returns the index of the choice pressed,
	/// texts.Length when closed, else 0.
	/// </summary>
	public int ShowBoxPicker(string[] texts)
	{
		Open();
		
		GUI.Box(layoutBox, string.Empty, boxStyle);
		GUI.Label(layoutText, texts[0], textStyle);
		
		for(int i = 1; i < texts.Length; i++)
		{
			if(Pressed(Choice(i), texts[i]))
			{
				return Close(i);
			}
		}
		
		if(Pressed(layoutRightButton, "X"))
		{
			return Close(texts.Length);
		}
		
		return 0;
	}
	
	/// <summary>
	/// One page at a time; returns 1 when closed, else 0.
	/// </summary>
	public int ShowGuide(string[] pages)
	{
		if(Open())
		{
			guidePage = 0;
		}
		
		GUI.Box(layoutBox, string.Empty, boxStyle);
		GUI.Label(layoutText, pages[guidePage], textStyle);
		
		if(guidePage > 0 && Pressed(layoutLeftButton, "<"))
		{
			guidePage--;
		}
		
		if(guidePage < pages.Length - 1 && Pressed(layoutMiddleButton, ">"))
		{
			guidePage++;
		}
		
		if(Pressed(layoutRightButton, "X"))
		{
			return Close(1);
		}
		
		return 0;
	}
	
	/// <summary>
	/// Returns 1 for ok, 2 for cancel, else 0.
	/// </summary>
	public int ShowDialog(string message)
	{
		Open();
		
		GUI.Box(layoutBox, string.Empty, boxStyle);
		GUI.Label(layoutText, message, textStyle);
		
		if(Pressed(layoutLeftButton, "OK"))
		{
			return Close(1);
		}
		
		if(Pressed(layoutRightButton, "X"))
		{
			return Close(2);
		}
		
		return 0;
	}
	
	/// <summary>
	/// Returns 4 while the question is open and 0 when an answer is pressed; the next call returns 1 if
	/// that answer was answers[correct], else 2.
	/// </summary>
	public int ShowQuestion(string question, string[] answers, int correct)
	{
		// The pop-up closes once it has told the result, so no tap in between opens another question.
		if(answer >= 0)
		{
			int result = answer == correct ? 1 : 2;
			answer = -1;
			return Close(result);
		}
		
		Open();
		
		GUI.Box(layoutBox, string.Empty, boxStyle);
		GUI.Label(layoutText, question, textStyle);
		
		for(int i = 0; i < answers.Length; i++)
		{
			if(Pressed(Choice(i + 1), answers[i]))
			{
				answer = i;
				return 0;
			}
		}
		
		return 4;
	}
	
	/// <summary>
	/// The competition entry: texts[0] is the invitation and texts[1..7] the labels of the fields.
	/// Returns 0 while open and 1 once closed.
	/// </summary>
	public int ShowForm(string[] texts)
	{
		if(Open())
		{
			formPage = 0;
			System.Array.Copy(texts, 1, formFields, 0, formFields.Length);
			formConsent = false;
			formSent = false;
			formMessage = string.Empty;
		}
		
		GUI.Box(layoutBox, string.Empty, boxStyle);
		
		if(formPage == 0)
		{
			GUI.Label(layoutText, texts[0], textStyle);
			
			if(Pressed(layoutMiddleButton, ">"))
			{
				formPage = 1;
			}
			
			if(Pressed(layoutRightButton, "X"))
			{
				return Close(1);
			}
		}
		
		else if(formWaiting)
		{
			GUI.Label(layoutMessage, formMessage, textStyle);
		}
		
		else if(formSent)
		{
			GUI.Label(layoutText, formMessage, textStyle);
			
			if(Pressed(layoutRightButton, "X"))
			{
				return Close(1);
			}
		}
		
		else
		{
			for(int i = 0; i < formFields.Length; i++)
			{
				formFields[i] = GUIExtension.TextField(new Rect(width * 0.15f, height * (0.2f + 0.06f * i), width * 0.7f, height * 0.05f), formFields[i], texts[i + 1], fieldStyle);
			}
			
			formConsent = GUI.Toggle(layoutToggle, formConsent, Language.GetText(17), toggleStyle);
			GUI.Label(layoutMessage, formMessage, textStyle);
			
			if(Pressed(layoutLeftButton, "OK"))
			{
				formMessage = CheckForm(texts);
				
				if(formMessage == string.Empty)
				{
					StartCoroutine(SendForm());
				}
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// The message for the first field that doesn't hold, or an empty string. A field still holding its
	/// label counts as empty.
	/// </summary>
	string CheckForm(string[] texts)
	{
		int[] emptyMessages = { 26, 25, 24, 23, 22, 20 };
		
		for(int i = 0; i < emptyMessages.Length; i++)
		{
			if(FieldEmpty(i, texts))
			{
				return Language.GetText(emptyMessages[i]);
			}
		}
		
		if(!formFields[5].Contains("@") || !formFields[5].Contains("."))
		{
			return Language.GetText(21);
		}
		
		if(FieldEmpty(6, texts))
		{
			return Language.GetText(19);
		}
		
		if(!formConsent)
		{
			return Language.GetText(18);
		}
		
		return string.Empty;
	}
	
	bool FieldEmpty(int field, string[] texts)
	{
		return formFields[field] == string.Empty || formFields[field] == texts[field + 1];
	}
	
	/// <summary>
	/// Posts the entry; "ok" and "exists" end the form, anything else goes back to the fields.
	/// </summary>
	IEnumerator SendForm()
	{
		string[] fieldNames = { "name", "parent", "address", "zip", "city", "email", "phone" };
		WWWForm form = new WWWForm();
		
		for(int i = 0; i < fieldNames.Length; i++)
		{
			form.AddField(fieldNames[i], formFields[i]);
		}
		
		formWaiting = true;
		formMessage = Language.GetText(27);
		
		WWW www = new WWW(entryURL, form);
		yield return www;
		
		formWaiting = false;
		
		if(www.error == null && www.text == "ok")
		{
			formSent = true;
			formMessage = Language.GetText(28);
		}
		
		else if(www.error == null && www.text == "exists")
		{
			formSent = true;
			formMessage = Language.GetText(30);
		}
		
		else
		{
			formMessage = Language.GetText(29);
		}
	}
	
	/// <summary>
	/// Opens a pop-up on the first call; true when it opens now.
	/// </summary>
	bool Open()
	{
		if(!popUpDeActive)
		{
			return false;
		}
		
		popUpDeActive = false;
		openTime = Time.time;
		return true;
	}
	
	int Close(int result)
	{
		popUpDeActive = true;
		return result;
	}
	
	/// <summary>
	/// A pop-up answers no click in the frame that opens it, so the click that opened it presses
	/// nothing in it.
	/// </summary>
	bool Pressed(Rect rect, string text)
	{
		return GUI.Button(rect, text, buttonStyle) && Time.time != openTime;
	}
	
	Rect Choice(int index)
	{
		return new Rect(width * 0.25f, height * (0.33f + 0.12f * index), width * 0.5f, height * 0.1f);
	}
}
