namespace IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO
{
	//Die Speicherroutinen rufen die Lizenzprüfung unter diesen Namen auf
	internal partial class DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN
	{
		internal static bool JCBGDIBCBBLDPIMAAKCCMBLEMHLCNAHMJFKG => LicenseChecked;
		internal static bool KOIADNBKLPMNKBBCMDJFDBIMGANGCCLBELJN() => IsLicenseValid();
		internal static bool IAEEDIPOPMKHBPMPJKFNBOCCGIANOLDJMONG(bool callerInitiatedCallForTest, bool knowUpdateFile, ref bool alreadyDone) => CheckLicense(callerInitiatedCallForTest, knowUpdateFile, ref alreadyDone);
		internal static void KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ() => ShowNoValidLicense();
		internal static string ICIMPBKODCMACLMAHCEKGKDLEHCGEBOKCNNM() => EvaluationInfo();
	}

	//Initialisierung beim Programmstart
	internal sealed class AppStartup
	{
		internal static readonly AppStartup Instance = new AppStartup();

		internal void Initialize()
		{
			IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
		}
	}
}
