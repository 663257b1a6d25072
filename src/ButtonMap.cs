/*
 * Drives menu navigation from one Ouya controller (player2). Init stores a list of buttons plus O
 * and A buttons, resets the index and selects the first button. While isActive is set, Update
 * polls the left stick to move the selection up or down the list or pass left/right to the current
 * button, and runs the O or A handler on key presses. Awake stores the component in the static
 * instance; Disable stops polling until Init runs again.
 */
#define DEBUG
using UnityEngine;
using System.Collections.Generic;

public class ButtonMap : MonoBehaviour
{
	public static ButtonMap		instance = null;
	public bool					isActive = false;
	
	List<Button>				buttons = null;
	int							currentButton = 0;
	
	Button						OButton = null;
	Button						AButton = null;
	
	/// <summary>
	/// Frames left before the stick is read again, so one push does not move through several items.
	/// </summary>
	int							ouyaStickBlock = 0;
	
	OuyaPlayer					player = OuyaPlayer.player2;
	
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		Debug.Log("ButtonMap Start");
		OuyaInput.UpdateControllers();
	}
	
	public void Init(List<Button> buttonsList, Button O, Button A)
	{
		Debug.Log("ButtonMap Init");
		
		if (buttons != null && buttons.Count > currentButton)
			buttons[currentButton].Deselect();
		
		isActive = true;
		AButton = A;
		OButton = O;
		buttons = new List<Button>();
		currentButton = 0;
		if (buttonsList != null)
			buttons.AddRange(buttonsList);
		if (buttons.Count > 0)
		{
			buttons[0].Select();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isActive)
		{
			OuyaInput.UpdateControllers();
			
			if (ouyaStickBlock > 0)
			{
				ouyaStickBlock--;
			}
			else
			{
				// A deflection past 0.5 starts a 15-frame wait; with no deflection the else resets
				// it to 0, so the stick is checked again next frame.
				ouyaStickBlock = 15;
				if (OuyaInput.GetAxis(OuyaAxis.leftStickY, player) > 0.5f)
					Up();
				else if (OuyaInput.GetAxis(OuyaAxis.leftStickY, player) < -0.5f)
					Down();
				else if (OuyaInput.GetAxis(OuyaAxis.leftStickX, player) > 0.5f)
					Right();
				else if (OuyaInput.GetAxis(OuyaAxis.leftStickX, player) < -0.5f)
					Left();
				else
					ouyaStickBlock = 0;
			}
			
			// anyKeyDown limits a click to a frame where some key goes down, not every frame it is
			// held.
			if (UnityEngine.Input.anyKeyDown && OuyaInput.GetButton(OuyaButton.a, player))
				AClicked();
			else if (UnityEngine.Input.anyKeyDown && OuyaInput.GetButton(OuyaButton.o, player))
				OClicked();
		}
	}
	
	void Up()
	{
		Debug.Log("Up");
		if (currentButton > 0)
			ChangeCurrentButton(currentButton - 1);
	}
	
	void Down()
	{
		Debug.Log("Down");
		if (currentButton < (buttons.Count - 1))
			ChangeCurrentButton(currentButton + 1);
	}
	
	void Left()
	{
		Debug.Log("Left");
		if (buttons.Count > currentButton)
			buttons[currentButton].OnLeft();
	}
	
	void Right()
	{
		Debug.Log("Right");
		if (buttons.Count > currentButton)
			buttons[currentButton].OnRight();
	}
	
	void OClicked()
	{
		Debug.Log("O");

		if (OButton != null)
			OButton.OnClick();
		else if (buttons.Count > currentButton)
			buttons[currentButton].OnClick();
	}
	
	void AClicked()
	{
		Debug.Log("A");
		AButton.OnClick();
	}
	
	void ChangeCurrentButton(int next)
	{
		buttons[currentButton].Deselect();
		currentButton = next;
		buttons[currentButton].Select();
	}
	
	public void Disable()
	{
		isActive = false;
	}
}
