/*
 * Round-trips the saved statics: FILES holds the lap records and OkNoPinakas, FILES_DATA holds
 * FilesDataDim, and Play.Start resets both to their defaults.
 */
using Xunit;

public class SaveTests
{
	[Fact]
	public void RecordTableStartsAtTheDefaultsSurvivesSavingAndCountsTheOpenStages()
	{
		Play.Start();
		Assert.Equal("99:99.99", PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("99:99.99", PlayerCar_SUBARU.Recors2[20]);
		Assert.Equal("01:30.00", PlayerCar_SUBARU.Recors3[20]);
		Assert.Equal("no", PlayerCar_SUBARU.OkNoPinakas[0]);
		Assert.Equal(1, JSelectMenu.PosesPistesExo);
		PlayerCar_SUBARU.Recors1[3] = "00:41.07";
		PlayerCar_SUBARU.Recors2[3] = "00:44.10";
		PlayerCar_SUBARU.Recors3[20] = "02:00.00";
		PlayerCar_SUBARU.OkNoPinakas[0] = "ok";
		PlayerCar_SUBARU.OkNoPinakas[1] = "ok";
		FILES.SaveFile();
		// Blanking a value after saving shows that ReadFile restores it from the file.
		PlayerCar_SUBARU.Recors1[3] = "";
		FILES.ReadFile();
		Assert.Equal("00:41.07", PlayerCar_SUBARU.Recors1[3]);
		Assert.Equal("00:44.10", PlayerCar_SUBARU.Recors2[3]);
		Assert.Equal("02:00.00", PlayerCar_SUBARU.Recors3[20]);
		// Two stages marked ok read back as PosesPistesExo 3, one more than the count; with none
		// ok it starts at 1.
		Assert.Equal(3, JSelectMenu.PosesPistesExo);
	}

	[Fact]
	public void DataStartsAtZeroAndSurvivesSaving()
	{
		// Set before Play.Start to show that starting clears it.
		PlayerCar_SUBARU.FilesDataDim[99] = 7;
		Play.Start();
		Assert.Equal(0, PlayerCar_SUBARU.FilesDataDim[99]);
		PlayerCar_SUBARU.FilesDataDim[1] = 20750;
		PlayerCar_SUBARU.FilesDataDim[99] = 1.5f;
		FILES_DATA.SaveFile();
		PlayerCar_SUBARU.FilesDataDim[99] = 0;
		FILES_DATA.ReadFile();
		Assert.Equal(20750, PlayerCar_SUBARU.FilesDataDim[1]);
		Assert.Equal(1.5f, PlayerCar_SUBARU.FilesDataDim[99]);
	}
}
