using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PickerLoadsThePackOfTheButtonPressed()
	{
		Load(0);
		Tap(770, 640);
		Tap(500, 500);
		Tap(500, 475);
		Player.Frames(2);
		Assert.Equal(4, Application.loadedLevel);

		Player.Load(0);
		Player.Frame();
		Tap(500, 650);
		Tap(500, 385);
		Player.Frames(2);
		Assert.Equal(1, Application.loadedLevel);

		Player.Load(0);
		Player.Frame();
		Tap(500, 500);
		Tap(770, 640);
		Player.Frames(2);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Drew("Button \"SPEL\""));
	}

	[Fact]
	public void GuideShowsAtTheFirstStartOnlyAndPages()
	{
		Load(0);
		Assert.True(Drew("Placera din smarttelefon"));
		Assert.False(Drew("Button \"<\""));
		Tap(510, 640);
		Assert.True(Drew("När paketet är inskannat"));
		Tap(250, 640);
		Assert.True(Drew("Placera din smarttelefon"));
		Tap(770, 640);
		Player.Frame();
		Assert.False(Drew("boxStyle"));

		Player.Load(0);
		Player.Frames(2);
		Assert.False(Drew("boxStyle"));
	}

	[Fact]
	public void WebDialogOpensTheSiteOnOkOnly()
	{
		Load(0);
		Tap(770, 640);
		Tap(70, 690);
		Tap(770, 640);
		Tap(70, 690);
		Assert.True(Drew("Vill du fortsätta"));
		Tap(250, 640);
		Assert.Equal(1, Printed.Split("OpenURL http://www.cerealfun.example/").Length - 1);
		Assert.False(Drew("Vill du fortsätta"));
	}

	[Fact]
	public void NguiMenuOpensPopUpsAndLoadsLevels()
	{
		Load(0);
		Player.Press("RaceButton");
		Assert.True(GameObject.Find("RacePacks").activeSelf);
		Player.Press("RacePacksClose");
		Assert.Null(GameObject.Find("RacePacks"));
		Player.Press("RaceButton");
		Player.Press("RacePack1");
		Assert.True(GameObject.Find("Loading").activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		Player.Frame();
		Assert.Equal(3, Application.loadedLevel);

		Load(0);
		Player.Press("WebButton");
		Player.Press("OpenSite");
		Assert.Contains("OpenURL http://www.campaign-site.example/", Printed);

		Load(0, Language.Country.Swedeish);
		Player.Press("QuizButton");
		Assert.Null(GameObject.Find("QuizPacks"));
		Player.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void GuideArrowsPageThroughTheTextsAndHideAtTheEnds()
	{
		Load(0);
		Player.Press("InfoButton");
		Player.Frame();
		Assert.Equal(Language.GetText(4), Find<UILabel>("Guide").text);
		Assert.False(Find<UISprite>("GuidePrev").enabled);
		for (int i = 0; i < 12; i++)
		{
			Player.Press("GuideNext");
		}
		Player.Frame();
		Assert.Equal(Language.GetText(14), Find<UILabel>("Guide").text);
		Assert.False(Find<UISprite>("GuideNext").enabled);
		Player.Press("GuidePrev");
		Player.Frame();
		Assert.Equal(Language.GetText(13), Find<UILabel>("Guide").text);
		Assert.True(Find<UISprite>("GuidePrev").enabled);
		Assert.True(Find<UISprite>("GuideNext").enabled);
	}

	[Fact]
	public void LogoAndLabelsFollowTheLanguage()
	{
		Load(0, Language.Country.Norwegian);
		Assert.Equal("Fras Moro", Find<UISprite>("Logo").spriteName);
		Assert.Equal("Spill", Find<UILabel>("RaceButton").text);
		Load(0, Language.Country.Swedeish);
		Assert.Equal("Fras Kul", Find<UISprite>("Logo").spriteName);
		Assert.Equal("Spel", Find<UILabel>("RaceButton").text);
	}

	[Fact]
	public void MenuSoundPlaysOnce()
	{
		Load(0);
		Player.Frames(5);
		Assert.Single(Printed.Split('\n'), line => line.StartsWith("PlayOneShot Menu: menuSound"));
	}
}
