using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Drives a real ButtonMap as Unity does: its private Update once a frame, input set through the stand-ins.
public class ButtonMapTests
{
	ButtonMap			map = new ButtonMap();
	List<string>		log = new List<string>();
	List<Button>		entries;
	Button				back;
	
	public ButtonMapTests()
	{
		entries = new List<Button> { Entry("e0"), Entry("e1"), Entry("e2") };
		back = Entry("back");
		// OuyaInput and Input keep static state between tests, so this centres the stick without
		// running frames and releases both buttons.
		Stick(0, 0, 0);
		Press(false, false);
	}
	
	Button Entry(string name)
	{
		// A change logs the name followed by the delta, so "e11" is e1 getting +1 and "e1-1" is e1
		// getting -1.
		return new Button { onClick = () => log.Add(name), onChange = delta => log.Add(name + delta) };
	}
	
	string Highlight(List<Button> buttons)
	{
		// Gives one digit per entry, so "010" means only the middle entry is highlighted.
		return string.Concat(buttons.Select(button => button.isSelected ? 1 : 0));
	}
	
	void Frames(int count)
	{
		MethodInfo update = typeof(ButtonMap).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
		for (int i = 0; i < count; i++)
			update.Invoke(map, null);
	}
	
	void Stick(float x, float y, int frames = 16)
	{
		OuyaInput.SetAxis(OuyaAxis.leftStickX, OuyaPlayer.player2, x);
		OuyaInput.SetAxis(OuyaAxis.leftStickY, OuyaPlayer.player2, y);
		Frames(frames);
	}
	
	// Holds the buttons for 16 frames; only the first sees a key go down.
	void Press(bool a, bool o)
	{
		OuyaInput.SetButton(OuyaButton.a, OuyaPlayer.player2, a);
		OuyaInput.SetButton(OuyaButton.o, OuyaPlayer.player2, o);
		Input.anyKeyDown = true;
		// Only this frame sees a key go down; the next 15 frames see the buttons held.
		Frames(1);
		Input.anyKeyDown = false;
		Frames(15);
	}
	
	[Fact]
	public void StickMovesHighlightAndChangesEntry()
	{
		map.Init(entries, null, back);
		Assert.Equal("100", Highlight(entries));
		Stick(0, -1);
		Assert.Equal("010", Highlight(entries));
		Stick(1, 0);
		Stick(-1, 0);
		Stick(0, 1);
		Assert.Equal("100", Highlight(entries));
		Assert.Equal(new[] { "e11", "e1-1" }, log);
	}
	
	[Fact]
	public void ButtonsFireOncePerPressAWins()
	{
		map.Init(entries, null, back);
		Stick(0, -1);
		Stick(0, 0, 0);
		// A fires back; O clicks the highlighted e1 until an O button is passed to Init; with both
		// held, A wins.
		Press(true, false);
		Press(false, true);
		map.Init(entries, Entry("oButton"), back);
		Press(false, true);
		Press(true, true);
		Assert.Equal(new[] { "back", "e1", "oButton", "back" }, log);
	}
	
	[Fact]
	public void InitReplacesListAndDisableStops()
	{
		List<Button> others = new List<Button> { Entry("f0"), Entry("f1") };
		map.Init(entries, null, back);
		Stick(0, -1);
		// A null list ignores the stick and O, and re-Init highlights the first entry of the new
		// list only.
		map.Init(null, null, back);
		Stick(1, 0);
		Stick(-1, 0);
		Stick(0, 1);
		Press(false, true);
		map.Init(others, null, back);
		Assert.Equal("000", Highlight(entries));
		Assert.Equal("10", Highlight(others));
		map.Disable();
		Stick(0, -1);
		Press(true, true);
		Assert.Equal("10", Highlight(others));
		Assert.Empty(log);
	}
	
	[Fact]
	public void HeldStickRepeatsOnThe17thFrameAndStopsAtTheEnds()
	{
		map.Init(entries, null, back);
		Stick(0, -1);
		Assert.Equal("010", Highlight(entries));
		// Holding one frame past the first 16 moves again, here from e1 to e2.
		Stick(0, -1, 1);
		Assert.Equal("001", Highlight(entries));
		Stick(0, -1, 40);
		Assert.Equal("001", Highlight(entries));
		Stick(0, 1, 64);
		Assert.Equal("100", Highlight(entries));
	}
	
	[Fact]
	public void StickActsPastHalfDeflectionVerticalFirst()
	{
		map.Init(entries, null, back);
		// With both axes full, only the vertical acts, and half deflection does nothing.
		Stick(1, -1);
		Stick(0.5f, -0.5f);
		Stick(-0.5f, 0.5f);
		Assert.Equal("010", Highlight(entries));
		Assert.Empty(log);
	}
}
