using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class QuizTests : Play
{
	[Fact]
	public void MarkersAskTheirQuestionsAndTheLastOpensTheForm()
	{
		Load(1);
		Vector2 spot = Scenes.markerSpots[0];
		Tap(spot.x, Screen.height - spot.y);
		Assert.True(Drew(Language.GetText(44)));
		Assert.False(GameObject.Find("QM2").renderer.enabled);

		Tap(500, 385);
		Player.Frame();
		Assert.NotNull(GameObject.Find("QM1"));
		Assert.True(GameObject.Find("QM2").renderer.enabled);

		Tap(spot.x, Screen.height - spot.y);
		Player.Click(500, 477);
		Vector2 next = Scenes.markerSpots[1];
		Player.Click(next.x, Screen.height - next.y);
		Player.Frame();
		Assert.Null(GameObject.Find("QM1"));
		Assert.NotNull(GameObject.Find("QM2"));
		Assert.False(Drew(Language.GetText(48)));

		AnswerAll(1);
		Assert.True(Drew(Language.GetText(35)));

		Tap(100, 70);
		Player.Frames(2);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EntryFormChecksItsFieldsAndPostsTheEntry()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		HttpListener server = EntryServer.Start(url);
		try
		{
			Enter(url, "anna@example.dk", false);
			Tap(250, 640);
			Assert.True(Drew(Language.GetText(18)));
			Tap(500, 500);
			Tap(250, 640);
			FramesUntil(() => Drew(Language.GetText(28)));

			Enter(url, "anna@example.dk", true);
			Tap(250, 640);
			FramesUntil(() => Drew(Language.GetText(30)));
			Tap(770, 640);
			Player.Frame();
			Assert.False(Drew("boxStyle"));
		}
		finally
		{
			server.Stop();
		}

		Enter(url, "anna@example.dk", true);
		Tap(250, 640);
		FramesUntil(() => Drew(Language.GetText(29)));
		Assert.True(Drew("TextField \"anna@example.dk\""));
	}

	[Fact]
	public void EntryFormShowsTheMessageOfTheFirstFieldMissing()
	{
		Enter(null, "anna.example.dk", true);
		Tap(250, 640);
		Assert.True(Drew(Language.GetText(21)));

		Load(1);
		AnswerAll();
		Tap(510, 640);
		Tap(250, 640);
		Assert.True(Drew(Language.GetText(26)));
		Fill(0, "Anna");
		Tap(250, 640);
		Assert.True(Drew(Language.GetText(25)));
	}

	[Fact]
	public void ShowcaseCameraTurnsOnDragAndZoomsWithinBounds()
	{
		Load(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		Player.Drag(0, 3, 0);
		Assert.Equal(30, camera.eulerAngles.y, 3);
		Player.Scroll(-100);
		Assert.Equal(10, Distance(camera.position), 3);
		Player.Scroll(100);
		Assert.Equal(2, Distance(camera.position), 3);
	}

	[Fact]
	public void TileAnimatorPingPongsItsOffsets()
	{
		Load(1);
		Material material = GameObject.Find("Fishes").renderer.sharedMaterial;
		string offsets = string.Empty;
		for (int i = 0; i < 60; i++)
		{
			Vector2 offset = material.GetTextureOffset("_MainTex");
			if (!offsets.EndsWith(offset.ToString()))
			{
				offsets += offset.ToString();
			}
			Player.Frame();
		}
		Assert.StartsWith("(0.5, 0.0)(0.0, 0.5)(0.5, 0.5)(0.0, 0.5)(0.5, 0.0)(0.0, 0.0)(0.5, 0.0)", offsets);
	}

	static float Distance(Vector3 position)
	{
		return (float)System.Math.Sqrt(position.x * position.x + position.y * position.y + position.z * position.z);
	}

	/// <summary>
	/// Answers the quiz, then fills the entry form with the e-mail, consenting or not.
	/// </summary>
	static void Enter(string url, string email, bool consent)
	{
		Load(1);
		if (url != null)
		{
			GameObject.Find("Quiz").GetComponent<PopUpWindow>().entryURL = url;
		}
		AnswerAll();
		Tap(510, 640);
		string[] values = { "Anna", "Bo", "Vej 1", "1000", "Aarhus", email, "12345678" };
		for (int i = 0; i < values.Length; i++)
		{
			Fill(i, values[i]);
		}
		if (consent)
		{
			Tap(500, 500);
		}
	}

	static void Fill(int field, string text)
	{
		Tap(500, 175 + 46 * field);
		Player.Type(text);
	}
}
