/*
 * Scripts races through the Play harness and checks the car, the GUI and the saved statics. Each
 * test starts a Host (Play.Start resets the saved statics), sets slots on PlayerCar_SUBARU and
 * JSelectMenu, and loads a scene. It then steps checkpoints, keys, touches and frames with Play.Do
 * or Play.Tap. Records written at the finish reach the static arrays only after FILES.ReadFile.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>A lap on the stage against the given records: checkpoint 1, the frames, 2 to 4.</summary>
	static Host Lap(int stage, string record1, string record2, string unlock, int frames)
	{
		Host host = Play.Start();
		PlayerCar_SUBARU.Recors1[stage - 1] = record1;
		PlayerCar_SUBARU.Recors2[stage - 1] = record2;
		PlayerCar_SUBARU.Recors3[stage - 1] = unlock;
		FILES.SaveFile();
		JSelectMenu.PistaSelect = stage;
		// Stage n loads scene 9 + n: stage 1 is scene 10, and stage 21 is scene 30.
		host.LoadScene(9 + stage);
		// The lap time is the frames between pass 1 and pass 2. By the lap timer test, 3051 frames
		// read as about a minute, so 500 frames is near ten seconds and 1100 near twenty-two.
		Play.Do(host, "pass 1", "frames " + frames, "pass 2", "pass 3", "pass 4", "frames 1");
		// Reading the file back puts what the finish saved into the static arrays that the callers
		// check.
		FILES.ReadFile();
		return host;
	}

	/// <summary>
	/// Reports whether "wheels 0" with this force removes RodaFR at the given suspension level; the
	/// broken message is expected only below level 10.
	/// </summary>
	static bool BreaksAt(int level, int force)
	{
		Host host = Play.Start();
		JSelectMenu.PioJeepExo = 5;
		PlayerCar_SUBARU.FilesDataDim[31] = level;
		host.LoadScene(10);
		Play.Do(host, "wheels 0 " + force, "frames 1");
		Assert.Equal(level < 10 && host.car.RodaFR == null, Play.Drawn("Suspension Broken"));
		return host.car.RodaFR == null;
	}

	[Fact]
	public void CarSetupKeepsTheSelectedBodyAndAppliesItsUpgrades()
	{
		Host host = Play.Start();
		PlayerCar_SUBARU.FilesDataDim[30] = 3;
		host.LoadScene(10);
		PlayerCar_SUBARU car = host.car;
		Assert.Equal(5, JSelectMenu.PioJeepExo);
		// Slot 31, the level that BreaksAt sets, reads 9 after loading even though this test never
		// set it.
		Assert.Equal(9, PlayerCar_SUBARU.FilesDataDim[31]);
		Assert.True(car.Jeep05GameObject != null && car.Jeep01GameObject == null && car.Jeep12GameObject == null);
		foreach (GameObject wheel in new[] { car.RodaFRMaterial, car.RodaFLMaterial, car.RodaRRMaterial, car.RodaRLMaterial, car.RodaFRXalasmeniMaterial, car.RodaFLXalasmeniMaterial, car.RodaRRXalasmeniMaterial, car.RodaRLXalasmeniMaterial })
		{
			Assert.Same(car.RodaMaterial05, wheel.GetComponent<Renderer>().sharedMaterial);
		}
		Assert.Equal(3200, car.EngineTorque);
		Assert.Equal(6, car.gameObject.components.OfType<AudioSource>().Count());
		Assert.True(Play.Sound(host, car.DCar).loop);
		foreach (WheelCollider wheel in new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RealLeftWheel, car.RealRightWheel })
		{
			Assert.Equal(0.4f, wheel.suspensionDistance);
			Assert.Equal(85, wheel.suspensionSpring.spring);
			Assert.Equal(9000, wheel.forwardFriction.stiffness);
			Assert.Equal(9000, wheel.sidewaysFriction.stiffness);
		}
		Assert.Equal(4, car.Go321Int);
		Assert.Equal(0, PlayerCar_SUBARU.Point1);
	}

	[Fact]
	public void CountdownHoldsTheCarUntilGo()
	{
		// Go3 and its sound come on the first frame, with the wheels at 1450/2550. Go2 is up by
		// frame 151 and GoGo by frame 311, with brake torque at 0, which is why the driving tests
		// step 310 frames before giving input.
		Host host = Play.Race();
		string screen = Play.Do(host, "frames 1");
		Assert.True(Play.Drawn("Go3Texture"));
		Assert.True(Play.Sound(host, host.car.DGo321Sound).isPlaying);
		Assert.Contains("wheels 1450/2550 1450/2550 1450/2550 1450/2550", screen);
		Play.Do(host, "frames 150");
		Assert.True(Play.Drawn("Go2Texture"));
		Play.Do(host, "frames 160");
		Assert.True(Play.Drawn("GoGoTexture"));
		Assert.True(Play.Sound(host, host.car.DGoGoSound).isPlaying);
		Assert.Equal(0, host.car.FrontLeftWheel.brakeTorque);
	}

	[Fact]
	public void DrivingTurnsTheKeysIntoTorqueSteeringPitchAndGrip()
	{
		Host host = Play.Start();
		// Slot 32 at 6 brings front-left forward stiffness to 5700 while driving, against 9000 at
		// load.
		PlayerCar_SUBARU.FilesDataDim[32] = 6;
		host.LoadScene(10);
		PlayerCar_SUBARU car = host.car;
		Play.Do(host, "wheels 100 2000", "frames 310", "key up");
		string screen = Play.Do(host, "frames 20");
		// Twenty frames of up give over 2000 per wheel, no turn and an engine pitch above 0.9.
		Assert.Matches("wheels (2[0-9]{3}(\\.[0-9]+)?/0 ){4}turn 0 force \\(0, -55, 0\\)", screen);
		Assert.True(Play.Sound(host, car.DCar).pitch > 0.9f);
		Assert.Equal(5700, car.FrontLeftWheel.forwardFriction.stiffness, 1);
		Assert.Contains("wheels 0/0 0/0 0/0 0/0", Play.Do(host, "wheels 300 2000", "frames 1"));
		// Down gives -150 per wheel, with 950 on the front pair and 970 on the rear.
		Assert.Contains("wheels -150/950 -150/950 -150/970 -150/970", Play.Do(host, "wheels 100 2000", "release up", "key down", "frames 10"));
		Play.Do(host, "release down", "key left", "frames 10");
		// The keys are read in Update, after the frame's physics step: nine steps turn.
		Assert.Equal(1.9f * 9, car.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void SuspensionGaugeShowsTheLoadAndAnAxleBreaksPastTheBreakForce()
	{
		Host host = Play.Race();
		// 3225 is half of 6450, and 6500 breaks the axle, so the gauge reads 45 to 55 percent, in
		// yellow.
		Play.Do(host, "wheels 0 3225", "frames 50");
		GUI.Drawing gauge = GUI.drawn.Last(drawing => drawing.text.EndsWith("%"));
		Assert.InRange(int.Parse(gauge.text.TrimEnd('%')), 45, 55);
		Assert.Equal(Color.yellow, gauge.color);
		string screen = Play.Do(host, "wheels 0 6500", "frames 1");
		Assert.True(Play.Drawn("Suspension Broken"));
		// One break removes the front-left wheel and collider and the rear-right collider.
		Assert.True(host.car.RodaFL == null && host.car.FrontLeftWheel == null && host.car.RealRightWheel == null);
		Assert.Contains("wheels - - - -", screen);
		// After the break, torque stays fixed and throttle is half of it times GetGkazi.
		float torque = host.car.EngineTorque;
		Play.Do(host, "frames 5");
		Assert.Equal(torque, host.car.EngineTorque);
		Assert.Equal(torque / 2 * host.car.GetGkazi, host.car.throttle);
	}

	[Fact]
	public void BreakForceRisesByLevelAndByFourThousandFromLevelTen()
	{
		// Level 9 breaks between 6400 and 6500, and level 10 between 10600 and 10800.
		Assert.False(BreaksAt(9, 6400));
		Assert.True(BreaksAt(9, 6500));
		Assert.False(BreaksAt(10, 10600));
		Assert.True(BreaksAt(10, 10800));
	}

	[Fact]
	public void NitroButtonComesWithThePurchaseAndTheNitroArrowGivesABurst()
	{
		Host host = Play.Race();
		Play.Do(host, "frames 1");
		Assert.False(Play.Drawn("Nitro"));
		JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
		Play.Do(host, "frames 1");
		// A tap keeps the -40 push for 50 frames and drops it by 60; holding the arrow at (750,
		// 330) pushes at once.
		Play.Tap(host, "Nitro");
		Assert.Contains("force (-40, -55, 0)", Play.Do(host, "frames 50"));
		Assert.Contains("force (0, -55, 0)", Play.Do(host, "frames 10"));
		Assert.Contains("force (-40, -55, 0)", Play.Do(host, "touch 750 330", "frames 1"));
		Assert.Contains("force (0, -55, 0)", Play.Do(host, "lift", "frames 56"));
	}

	[Fact]
	public void LapTimerCountsFromCheckpointOneWithAShadow()
	{
		Host host = Play.Race();
		string screen = Play.Do(host, "pass 1", "frames 3051");
		Assert.Matches("LapTimeText: 01:0[01]\\.[0-9]{2}\n", screen);
		// The lap text is drawn twice, in black as a shadow and in orange.
		string lap = host.car.LapTimeText.text;
		Assert.Contains(GUI.drawn, drawing => drawing.text == lap && drawing.color.Equals(Color.black));
		Assert.Contains(GUI.drawn, drawing => drawing.text == lap && drawing.color.Equals(new Color(1, 0.42f, 0.016f, 1)));
	}

	[Fact]
	public void PauseStopsTimeAndResumesRestartsOrExits()
	{
		Host host = Play.Race();
		// "| |" freezes Time.time and "<-" lets it run again. RESTART loads scene 1 and drops the
		// car, while EXIT loads scene 0 and ends the host.
		Play.Do(host, "frames 10");
		Play.Tap(host, "| |");
		float time = Time.time;
		Play.Do(host, "frames 10");
		Assert.Equal(time, Time.time);
		Assert.True(Play.Drawn("PAUSE:"));
		Play.Tap(host, "<-");
		Play.Do(host, "frames 1");
		Assert.True(Time.time > time);
		Play.Tap(host, "| |");
		Assert.Contains("load 1", Play.Tap(host, "RESTART"));
		Assert.Null(host.car);
		host = Play.Race();
		Play.Do(host, "frames 1");
		Play.Tap(host, "| |");
		Assert.Contains("load 0", Play.Tap(host, "EXIT"));
		Assert.True(host.ended);
	}

	[Fact]
	public void FinishSavesTheRecordPaysAndOffersTheNextStage()
	{
		Host host = Play.StageScreen();
		// A lap near ten seconds beats the default 01:30.00 unlock time and pays 750 into saved
		// slot 1.
		Play.Tap(host, "ButtonRaceTexture");
		string screen = Play.Do(host, "key up", "wheels 200 2000", "pass 1", "frames 500", "pass 2", "pass 3", "pass 4", "frames 1");
		Assert.Contains("\"+ Cr 750\"", screen);
		Assert.Contains("wheels 0/60 0/60 0/100 0/100", screen);
		Assert.Equal("750", Play.Saved(1));
		string lap = host.car.LapTimeText.text;
		FILES.ReadFile();
		Assert.Equal(lap, PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("ok", PlayerCar_SUBARU.OkNoPinakas[0]);
		// NEXT selects stage 2, opens it in PosesPistesExo and loads scene 1.
		screen = Play.Tap(host, "NEXT");
		Assert.Contains("load 1", screen);
		Assert.Equal(2, JSelectMenu.PistaSelect);
		Assert.Equal(2, JSelectMenu.PosesPistesExo);
		// NEXT stays on the edition's last stage: 12 lite, 21 full.
		foreach (int stage in new[] { 12, 21 })
		{
			host = Lap(stage, "99:99.99", "99:99.99", "01:30.00", 500);
			JSelectMenu.LiteOrFull = stage == 21 ? 1 : 0;
			Play.Tap(host, "NEXT");
			Play.Do(host, "frames 1");
			Assert.Equal(stage, JSelectMenu.PistaSelect);
			Assert.True(Play.Drawn("ButtonRaceTexture"));
		}
	}

	[Fact]
	public void FinishKeepsRecordsPlacesAndCreditsByTheLapTime()
	{
		// Against records of 15 and 18 seconds and a 20-second unlock, a ten-second lap takes
		// place 1, shifts the old best into Recors2 and pays 750. A lap near seventeen seconds
		// takes place 2 and pays 500.
		Host host = Lap(1, "00:15.00", "00:18.00", "00:20.00", 500);
		Assert.Equal(host.car.LapTimeText.text, PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("00:15.00", PlayerCar_SUBARU.Recors2[0]);
		Assert.Equal(1, PlayerCar_SUBARU.YouWinPosition);
		Assert.Equal("750", Play.Saved(1));
		host = Lap(1, "00:05.00", "00:18.00", "00:20.00", 850);
		Assert.Equal("00:05.00", PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal(host.car.LapTimeText.text, PlayerCar_SUBARU.Recors2[0]);
		Assert.Equal(2, PlayerCar_SUBARU.YouWinPosition);
		Assert.Equal("500", Play.Saved(1));
		Lap(5, "00:05.00", "00:06.00", "00:20.00", 950);
		Assert.Equal("00:05.00", PlayerCar_SUBARU.Recors1[4]);
		Assert.Equal("00:06.00", PlayerCar_SUBARU.Recors2[4]);
		Assert.Equal("ok", PlayerCar_SUBARU.OkNoPinakas[4]);
		Assert.Equal(3, PlayerCar_SUBARU.YouWinPosition);
		Assert.Equal("500", Play.Saved(1));
		// A lap near twenty-two seconds misses the 20-second unlock: WhatPoint is 99, TRY AGAIN
		// replaces NEXT, the stage is marked no and nothing is paid.
		Lap(1, "00:05.00", "00:06.00", "00:20.00", 1100);
		Assert.Equal(99, PlayerCar_SUBARU.WhatPoint);
		Assert.True(Play.Drawn("TRY AGAIN !"));
		Assert.False(Play.Drawn("NEXT"));
		Assert.Equal("no", PlayerCar_SUBARU.OkNoPinakas[0]);
		Assert.Equal("0", Play.Saved(1));
		// A missed unlock time still replaces a 99:99.99 best.
		host = Lap(1, "99:99.99", "99:99.99", "00:05.00", 500);
		Assert.Equal(host.car.LapTimeText.text, PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal(99, PlayerCar_SUBARU.WhatPoint);
	}

	[Fact]
	public void AHeldKeyWinsOverTheOnScreenArrowsWhichDriveOtherwise()
	{
		Host host = Play.Race();
		// At y 420, x 750 is the up arrow and x 50 the left one. A held down key zeroes the other
		// three even with three arrows touched.
		Play.Do(host, "wheels 100 2000", "frames 310", "touch 750 420", "touch 50 420", "touch 140 420", "key down", "frames 1");
		Assert.Equal(new float[] { 0, 1, 0, 0 }, new[] { host.car.UP, host.car.DOWN, host.car.LEFT, host.car.RIGHT });
		Play.Do(host, "release down", "lift", "touch 750 420", "touch 50 420", "frames 1");
		Assert.Equal(new float[] { 1, 0, 1, 0 }, new[] { host.car.UP, host.car.DOWN, host.car.LEFT, host.car.RIGHT });
		Assert.Matches("wheels (2900[0-9.]*/0 ){4}turn [1-9][0-9.]+ ", Play.Do(host, "frames 30"));
		// Touches at 140 and 660 together give down and right.
		Play.Do(host, "lift", "touch 140 420", "touch 660 420", "frames 1");
		Assert.Equal(new float[] { 0, 1, 0, 1 }, new[] { host.car.UP, host.car.DOWN, host.car.LEFT, host.car.RIGHT });
	}

	[Fact]
	public void ShiftGearsPicksTheRatioThatKeepsTheEngineInRange()
	{
		PlayerCar_SUBARU car = Play.Race().car;
		// With ratios 4, 2, 1 and the wheel at 600 rpm, an engine at 4000 in gear 2 lands on gear
		// 0, and an engine at 500 in gear 0 moves to gear 1.
		car.GearRatio = new float[] { 4, 2, 1 };
		car.FrontLeftWheel.rpm = 600;
		car.EngineRPM = 4000;
		car.CurrentGear = 2;
		car.ShiftGears();
		Assert.Equal(0, car.CurrentGear);
		car.EngineRPM = 500;
		car.ShiftGears();
		Assert.Equal(1, car.CurrentGear);
	}
}
