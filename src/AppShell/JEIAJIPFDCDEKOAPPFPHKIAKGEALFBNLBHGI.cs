using System;
using Eto.Drawing;
using Eto.Forms;
using IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO;

namespace AppShell;

/// <summary>
/// Dialog showing the current licence: kind, licensee, company, user count, and one validity line
/// (update deadline, expiry date or remaining evaluation days). Reads everything when the layout is
/// built and again after the licence is changed.
/// </summary>
internal class JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI : Dialog
{
    private MainForm mainForm;

    private System.ComponentModel.IContainer components;

    private TextLabel licenseTypeLabel;

    private TextLabel licenseeNameLabel;

    private TextLabel enterpriseLabel;

    private TextLabel usersLabel;

    private TextLabel validityValueLabel;

    private TextLabel validityCaptionLabel;

    private Eto.Forms.Button changeLicenseButton;

    private Eto.Forms.Button okButton;

    internal JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI(MainForm mainForm)
    {
        this.mainForm = mainForm;
        Title = "GMS-Manager license";
        InitializeComponent();
        changeLicenseButton.Click += OnChangeLicenseClick;
    }

    protected override void OnLoadComplete(EventArgs a)
    {
        base.OnLoadComplete(a);
    }

    /// <summary>
    /// Computes all six label texts first and applies them together at the end, so every label is
    /// always assigned even when reading fails partway.
    /// </summary>
    private void UpdateLicenseInfo()
    {
        string text = "Licensed for:";
        string text2 = "Name: <none>";
        string text5 = "Enterprise: <none>";
        string text4 = "1 User license";
        string text3 = "Remaining evaluation days:";
        string text6 = "0";
        // If this check fails, or any read below throws, the placeholder texts set above are
        // displayed instead.
        if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.IsRegistered())
        {
            try
            {
                QLicense.LicenseTypes licenseTypes = LicenseReader.Instance.GetLicenseType();
                switch (licenseTypes)
                {
                case QLicense.LicenseTypes.OneYearLicense:
                    text = "One Year License for:";
                    break;
                case QLicense.LicenseTypes.PermanentLicense:
                    text = "Permanent License for:";
                    break;
                case QLicense.LicenseTypes.SeminarLicense:
                    text = "Seminar License for:";
                    break;
                case QLicense.LicenseTypes.BratezaTestLicense:
                    text = "GMS-Manager Test License";
                    break;
                }
                string text7 = LicenseReader.Instance.GetFirstName();
                string text8 = LicenseReader.Instance.GetLastName();
                text5 = LicenseReader.Instance.GetInstitution();
                int num = LicenseReader.Instance.GetNumberOfUsers();
                // A null part blanks the name; when both parts are empty the name is blank too,
                // but one empty part still yields a name with a leading or trailing space.
                if (text7 == null || text8 == null)
                {
                    text2 = "";
                }
                else if (!string.IsNullOrEmpty(text7) || !string.IsNullOrEmpty(text8))
                {
                    text2 = text7 + " " + text8;
                }
                else
                {
                    text2 = "";
                }
                // With no licensee name, the company value moves into the name line and the
                // company line is blanked, so it is not shown twice.
                if (text2 == "")
                {
                    text2 = LicenseReader.Instance.GetInstitution();
                    text5 = "";
                }
                // The test licence shows only its kind and validity; name, company and user lines
                // are emptied.
                if (LicenseReader.Instance.GetLicenseType() == QLicense.LicenseTypes.BratezaTestLicense)
                {
                    text2 = "";
                    text5 = "";
                    text4 = "";
                }
                else
                {
                    // A user count of -1 is shown as a single user; any other value, including 0,
                    // is printed unchanged, and only counts above 1 get the plural "Users".
                    if (num == -1)
                    {
                        num = 1;
                    }
                    text4 = "Licensed for " + num + " User" + ((num > 1) ? "s" : "");
                }
                if (LicenseReader.Instance.GetLicenseType() == QLicense.LicenseTypes.PermanentLicense)
                {
                    text3 = "Updates can be obtained until:";
                    DateTime updatesUntil = IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.ExpirationDate();
                    text6 = updatesUntil.ToShortDateString();
                }
                // Checked after the permanent-licence branch, so a valid-until date overrides the
                // update deadline when both apply; when neither holds, the evaluation caption and
                // "0" stay.
                if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.IsTemporaryLicense())
                {
                    text3 = "Valid until:";
                    DateTime validUntil = IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.ExpirationDate();
                    text6 = validUntil.ToShortDateString();
                }
                else if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.IsEvaluationMode())
                {
                    text3 = "Remaining days:";
                    // Remaining days count both ends inclusively, so a value of 30 with 30 as the
                    // other operand gives 1, not 0; a negative result is shown as it stands.
                    int num2 = EvaluationRegistry.Instance.LastEvaluationDay() - EvaluationRegistry.Instance.CurrentDay() + 1;
                    text6 = num2.ToString();
                }
            }
            catch (Exception)
            {
            }
        }
        // Fonts are set on every refresh along with the texts, so the labels look the same after a
        // licence change.
        licenseTypeLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.Bold);
        licenseTypeLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text);
        licenseeNameLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.None);
        licenseeNameLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text2);
        enterpriseLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.None);
        enterpriseLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text5);
        usersLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.Bold);
        usersLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text4);
        validityCaptionLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.Bold);
        validityCaptionLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text3);
        validityValueLabel.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.None);
        validityValueLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text6);
    }

    private void OnChangeLicenseClick(object a, EventArgs b)
    {
        bool flag = false;
        // The licence change runs before the title and labels are rebuilt, so both show the new
        // licence state.
        IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.ChooseLicenseFile(false, ref flag);
        // The title is rebuilt in full; the project-file part appears only when a file name is
        // set.
        mainForm.Title = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KMNBEJBFLGNLDKNABGFHAHIDHDJINOMBJAJP + (string.IsNullOrEmpty(mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF) ? "" : (" - Project File: " + mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF)) + IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.ICIMPBKODCMACLMAHCEKGKDLEHCGEBOKCNNM();
        UpdateLicenseInfo();
    }

    private void OnOkClick(object a, EventArgs b)
    {
        Close();
    }

    protected override void Dispose(bool a)
    {
        if (a)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(a);
    }

    /// <summary>
    /// UpdateLicenseInfo runs before the width is computed, because the width depends on the filled
    /// label sizes.
    /// </summary>
    private void InitializeComponent()
    {
        licenseTypeLabel = new TextLabel();
        licenseeNameLabel = new TextLabel();
        enterpriseLabel = new TextLabel();
        usersLabel = new TextLabel();
        validityCaptionLabel = new TextLabel();
        validityValueLabel = new TextLabel();
        changeLicenseButton = new Eto.Forms.Button();
        okButton = new Eto.Forms.Button();
        SuspendLayout();
        _ = Eto.Drawing.Fonts.ScreenResolutionFactor;
        UpdateLicenseInfo();
        changeLicenseButton.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.Bold);
        changeLicenseButton.Text = "Change license...";
        okButton.Font = new Font(GmsManager.Base.StandardFontName, 11f, FontStyle.Bold);
        okButton.Text = "OK";
        okButton.Click += OnOkClick;
        Eto.Forms.TableLayout tableLayout = new Eto.Forms.TableLayout(1, 7);
        tableLayout.Spacing = new Size(0, 4);
        tableLayout.Padding = new Padding(7);
        int width = GmsManager.MathBase.Max(licenseeNameLabel.Width, GmsManager.MathBase.Max(enterpriseLabel.Width, GmsManager.MathBase.Max(validityValueLabel.Width, 250))) + mainForm.Width - mainForm.ClientSize.Width + tableLayout.Padding.Horizontal + 30;
        Width = width;
        int num = 0;
        tableLayout.Add(licenseTypeLabel, 0, num++);
        tableLayout.Add(licenseeNameLabel, 0, num++);
        tableLayout.Add(enterpriseLabel, 0, num++);
        tableLayout.Add(usersLabel, 0, num++);
        tableLayout.Add(validityCaptionLabel, 0, num++);
        tableLayout.Add(validityValueLabel, 0, num++);
        Eto.Forms.TableLayout tableLayout2 = new Eto.Forms.TableLayout(5, 1);
        tableLayout2.SetColumnScale(0, true);
        tableLayout2.SetColumnScale(2, true);
        tableLayout2.SetColumnScale(4, true);
        tableLayout2.Add(changeLicenseButton, 1, 0);
        tableLayout2.Add(okButton, 3, 0);
        tableLayout.Add(tableLayout2, 0, num++);
        GmsManager.ThreadingExtensions.AddControlSync(this, tableLayout);
        ResumeLayout();
        okButton.Focus();
    }
}
