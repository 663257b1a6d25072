using UnityEngine;

// A menu entry: ButtonMap highlights it and passes the controller's clicks and left / right to it.
public class Button : MonoBehaviour
{
	public bool					isSelected = false;
	public System.Action		onClick = null;
	public System.Action<int>	onChange = null;
	
	public void Select()
	{
		isSelected = true;
	}
	
	public void Deselect()
	{
		isSelected = false;
	}
	
	public void OnClick()
	{
		onClick?.Invoke();
	}
	
	public void OnLeft()
	{
		onChange?.Invoke(-1);
	}
	
	public void OnRight()
	{
		onChange?.Invoke(1);
	}
}
