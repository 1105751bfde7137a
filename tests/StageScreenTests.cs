/*
 * Checks the stage screen shown before a race: the rate prompt and its visit counter in saved slot
 * 0, credits in slot 1, the record and medal text, and which scene Race and Cancel load.
 * Play.Start and Play.StageScreen open the screen, and Play.Again opens another visit without
 * resetting the saved values. Records saved with FILES.SaveFile therefore show on the next visit.
 * Parallel runs are turned off because every test shares these statics.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageScreenTests
{
	[Fact]
	public void EachVisitCountsThePromptDownAndShowsItAtZero()
	{
		Host host = Play.Start();
		// Visits that show the prompt save 2 in slot 0, and the visit between them saves 1.
		Play.Do(host, "frames 1");
		Assert.True(Play.Drawn("ButtonRateTexture"));
		Assert.Equal("2", Play.Saved(0));
		Play.Do(Play.Again(), "frames 1");
		Assert.False(Play.Drawn("ButtonRateTexture"));
		Assert.Equal("1", Play.Saved(0));
		Play.Do(Play.Again(), "frames 1");
		Assert.True(Play.Drawn("ButtonRateTexture"));
		Assert.Equal("2", Play.Saved(0));
	}

	[Fact]
	public void RatePaysAndOpensTheStoreLaterAndNoThanksPutThePromptAway()
	{
		Host host = Play.Start();
		Play.Do(host, "frames 1");
		// Rate pays 20000 and saves 120. Later saves 16 and No Thanks saves 120, and neither of
		// them opens anything or pays.
		Assert.Contains("open https://store.example/apps/android", Play.Tap(host, "ButtonRateTexture"));
		Assert.Equal("20000", Play.Saved(1));
		Assert.Equal("120", Play.Saved(0));
		Play.Do(host, "frames 1");
		Assert.False(Play.Drawn("ButtonRateTexture"));
		foreach (string[] answer in new[] { new[] { "ButtonLaterTexture", "16" }, new[] { "ButtonNoThanksTexture", "120" } })
		{
			host = Play.Start();
			Play.Do(host, "frames 1");
			Assert.DoesNotContain("open ", Play.Tap(host, answer[0]));
			Assert.Equal(answer[1], Play.Saved(0));
			Assert.Equal("0", Play.Saved(1));
		}
	}

	[Fact]
	public void StageInfoShowsTheBestTimesTheUnlockTimeAndTheMedals()
	{
		Host host = Play.StageScreen();
		string screen = Play.screen.ToString();
		// The default 99:99.99 record shows as --:--.--, and the medal times are the 01:30.00
		// unlock time less 4, 2 and 0 seconds.
		Assert.Contains("RecorText1: Best time 1:  --:--.--", screen);
		Assert.Contains("RecorText3: Beat Time ->  01:30.00 to UNLOCK next Stage", screen);
		Assert.True(Play.Drawn("YouWin1osTexture  01:26.00"));
		Assert.True(Play.Drawn("YouWin2osTexture  01:28.00"));
		Assert.True(Play.Drawn("YouWin3osTexture  01:30.00"));
		PlayerCar_SUBARU.Recors2[0] = "01:10.50";
		FILES.SaveFile();
		screen = Play.Do(Play.Again(), "frames 1");
		Assert.Contains("RecorText1: Best time 1:  --:--.--", screen);
		Assert.Contains("RecorText2: Best time 2:  01:10.50", screen);
	}

	[Fact]
	public void MedalsHideBelowFourSecondsAndTheFullEditionLoadsOnlyUnlockedStages()
	{
		Host host = Play.Start();
		PlayerCar_SUBARU.Recors3[0] = "01:03.00";
		FILES.SaveFile();
		Play.Do(host, "frames 1");
		// With the unlock time at 01:03.00, no medal is drawn.
		Assert.Contains("RecorText3: Beat Time ->  01:03.00", Play.Tap(host, "ButtonLaterTexture"));
		Assert.DoesNotContain(GUI.drawn, drawing => drawing.text.StartsWith("YouWin"));
		host = Play.Again();
		JSelectMenu.LiteOrFull = 1;
		JSelectMenu.PistaSelect = 2;
		Play.Do(host, "frames 1");
		// In the full edition, stage 2 loads scene 2 until stage 1 is marked ok, and then loads
		// its own scene 11.
		Assert.Contains("load 2", Play.Tap(host, "ButtonRaceTexture"));
		PlayerCar_SUBARU.OkNoPinakas[0] = "ok";
		FILES.SaveFile();
		host = Play.Again();
		JSelectMenu.LiteOrFull = 1;
		JSelectMenu.PistaSelect = 2;
		Play.Do(host, "frames 1");
		Assert.Contains("load 11", Play.Tap(host, "ButtonRaceTexture"));
		Assert.NotNull(host.car);
	}

	[Fact]
	public void RacePlaysTheSoundAndLoadsTheStageOrSceneTwoBeyondTheOpenOnes()
	{
		Host host = Play.StageScreen();
		AudioSource sound = host.objects[0].GetComponent<AudioSource>();
		// Stage 1 loads scene 10 with the button sound and a loading label. Stage 3, beyond the
		// open ones, loads scene 2, which ends the host.
		string screen = Play.Tap(host, "ButtonRaceTexture");
		Assert.True(sound.isPlaying);
		Assert.Contains("\"Loading ...\"", screen);
		Assert.Contains("load 10", screen);
		Assert.NotNull(host.car);
		host = Play.Again();
		JSelectMenu.PistaSelect = 3;
		Play.Do(host, "frames 1");
		screen = Play.Tap(host, "ButtonRaceTexture");
		Assert.Contains("scene 2 is not part of this project", screen);
		Assert.True(host.ended);
	}

	[Fact]
	public void CancelPlaysTheSoundAndLoadsSceneEight()
	{
		Host host = Play.StageScreen();
		AudioSource sound = host.objects[0].GetComponent<AudioSource>();
		// Cancel loads scene 8 and plays the same sound.
		Assert.Contains("load 8", Play.Tap(host, "ButtonCancelTexture"));
		Assert.True(sound.isPlaying);
		Assert.True(host.ended);
	}
}
