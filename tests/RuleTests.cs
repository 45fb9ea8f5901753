using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void LanguageGivesAnEmptyStringForUnknownIdsAndKeepsTheOrder()
	{
		Load(0);
		Assert.Equal(string.Empty, Language.GetText(100));
		Assert.Equal(new[] { "Quiz", "Spil", string.Empty }, Language.GetTexts(new[] { 2, 1, -1 }));
	}

	[Fact]
	public void TimerRoundsToWholeSeconds()
	{
		Load(3);
		UpdTimer.instance.SetTime(125.6f);
		Player.Frame();
		Assert.Equal("02:06", Find<UILabel>("Timer").text);
	}

	[Fact]
	public void TextFieldClearsItsDefaultOnFocusAndGetsItBackWhenLeftEmpty()
	{
		Load(1);
		AnswerAll();
		Tap(510, 640);
		Tap(500, 175);
		Assert.True(Drew("TextField \"\""));
		Tap(500, 221);
		Player.Frame();
		Assert.True(Drew("TextField \"" + Language.GetText(36) + "\""));
	}
}
