/*
 * Converts lengths between model scales and units, and works out the scale between a real and a
 * model measurement, in a three-tab Windows CE form whose third tab only shows an about page. The
 * constructor fills the combo boxes from the string arrays. After that, selection and text changes
 * on the first tab call myCalculateValue, and those on the second tab call myCalculateScale. Both
 * read unit factors through name lookups in index-aligned arrays, and myCalculateValue also parses
 * the scale number out of the combo text. Menu items switch tabs, and focus events on the text
 * boxes turn the input panel on and off.
 */
namespace PocketScale {
using System;
using Microsoft.WindowsCE.Forms;
using System.Drawing;
using System.Windows.Forms;

public class PocketScale : System.Windows.Forms.Form
{

	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox cmbSrcScale;
	private System.Windows.Forms.Label lblSource;
	private System.Windows.Forms.Label lPercent;
	private System.Windows.Forms.ComboBox cmbSrcType;
	private System.Windows.Forms.TextBox txtSrc;
	private System.Windows.Forms.ComboBox cmbDestScale;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.TabPage tabPage4;
	private System.Windows.Forms.TabControl tabMain;
	private System.Windows.Forms.TextBox txtSrc1;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.ComboBox cmbSrc1;
	private System.Windows.Forms.ComboBox cmbDest1;
	private System.Windows.Forms.ComboBox cmbDestType;
    private System.Windows.Forms.TextBox txtDest1;

    /// <summary>
    /// Display text for the target scales. myGetScale parses the scale number back out of the
    /// selected text, so each entry must keep a number right after its last '/'.
    /// </summary>
    private string[] asDestScales = {"1/160 N", "1/148 Lmd", "1/120 TT", "1/100 H0", "1/87 HO", "1/72 PIKO", "1/64 Nmd", "1/48 Gaug", "1/45 G", 
                                        "1/32 O", "1/25 Spl"};
    /// <summary>
    /// Source scales. "1/1/50 S" still reads as 50 because myGetScale starts after the last '/'.
    /// </summary>
    private string[] asSrcScales = {"1/2000", "1/1000", "1/160 N", "1/148 Lmd", "1/120 TT", "1/100 H0", "1/87 HO", "1/72 PIKO", "1/64 Nmd", "1/1/50 S", "1/48 Gaug", 
                                       "1/45 Mini-G", "1/43.5", "1/40", "Swe 1/44", "1/38.1 (O27)", "1/35.5(O31.5)", "1/35", "1/32 O", "1/25 Spl"};
    /// <summary>
    /// Unit names shown in cmbSrcType, cmbSrc1 and cmbDest1 and matched by myGetMillimetresPerUnit.
    /// The index of a name selects its factor in anValues.
    /// </summary>
    private string[] asNames = {"mm", "cm", "m", "km", "inch", "ft", "yard", "mile"};
    /// <summary>
    /// Units per millimetre, the reciprocals of anValues, in the same order as asDNames.
    /// </summary>
    private double[] anDValues = {1, 0.1, 1.0 / 1000, 1.0 / (1000 * 1000), 1.0 / 25.4, 1.0 / (25.4 * 12), 1.0 / (25.4 * 36), 1.0 / (25.4 * 36 * 1760)};
    /// <summary>
    /// Millimetres per unit, in the same order as asNames. For example, a foot is 25.4 * 12 =
    /// 304.8 mm.
    /// </summary>
    private double[] anValues = {1, 10, 1000, 1000 * 1000, 25.4, 25.4 * 12, 25.4 * 36, 25.4 * 36 * 1760};
    /// <summary>
    /// Unit names for cmbDestType, matched by myGetUnitsPerMillimetre against anDValues.
    /// </summary>
    private string[] asDNames = { "mm", "cm", "m", "km", "inch", "ft", "yard", "mile" };
    /// <summary>
    /// Soft input panel, enabled when any of the three text boxes gets focus and disabled when it
    /// loses focus.
    /// </summary>
    private Microsoft.WindowsCE.Forms.InputPanel ip;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem5;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.MenuItem menuItem4;
    private System.Windows.Forms.MenuItem menuItem6;
    private System.Windows.Forms.Label lDest;
    private System.Windows.Forms.Label lScale;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label lPercent2;

    private System.DateTime dtExpiredDate;
    private System.DateTime dtCurrentDate;

    public PocketScale()
    {
        InitializeComponent();
        for (int i = 0; i < asSrcScales.GetLength(0); i++)
        {
            cmbSrcScale.Items.Add(asSrcScales[i]);
        }
        for (int i = 0; i < asDestScales.GetLength(0); i++)
        {
            cmbDestScale.Items.Add(asDestScales[i]);
        }
        for (int i = 0; i < asNames.GetLength(0); i++)
        {
            cmbSrcType.Items.Add(asNames[i]);
            cmbSrc1.Items.Add(asNames[i]);
            cmbDest1.Items.Add(asNames[i]);
        }
        for (int i = 0; i < asDNames.GetLength(0); i++)
        {
            cmbDestType.Items.Add(asDNames[i]);
        }
        // Setting each index fires the SelectedIndexChanged handlers wired in InitializeComponent.
        // Because the text boxes are still empty, both calculations leave the labels unchanged.
        cmbSrcScale.SelectedIndex = 0;
        cmbDestScale.SelectedIndex = 0;
        cmbSrcType.SelectedIndex = 0;
        cmbDestType.SelectedIndex = 0;
        cmbSrc1.SelectedIndex = 0;
        cmbDest1.SelectedIndex = 0;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        base.Dispose( disposing );
    }

	/// <summary>
	/// Besides layout, wires the four combo boxes and txtSrc on the Values tab to myCalculateValue,
	/// and both text boxes and both combo boxes on the Scale tab to myCalculateScale. Tabs are
	/// added in the order Values, Scale, About, which gives the indices 0, 1 and 2 used by the menu
	/// handlers.
	/// </summary>
	private void InitializeComponent()
	{
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PocketScale));
        this.tabMain = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.lDest = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.cmbDestType = new System.Windows.Forms.ComboBox();
        this.cmbSrcScale = new System.Windows.Forms.ComboBox();
        this.lblSource = new System.Windows.Forms.Label();
        this.lPercent = new System.Windows.Forms.Label();
        this.cmbSrcType = new System.Windows.Forms.ComboBox();
        this.txtSrc = new System.Windows.Forms.TextBox();
        this.cmbDestScale = new System.Windows.Forms.ComboBox();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.lPercent2 = new System.Windows.Forms.Label();
        this.cmbDest1 = new System.Windows.Forms.ComboBox();
        this.cmbSrc1 = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.lScale = new System.Windows.Forms.Label();
        this.txtDest1 = new System.Windows.Forms.TextBox();
        this.txtSrc1 = new System.Windows.Forms.TextBox();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.label6 = new System.Windows.Forms.Label();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.ip = new Microsoft.WindowsCE.Forms.InputPanel();
        this.menuItem3 = new System.Windows.Forms.MenuItem();
        this.menuItem4 = new System.Windows.Forms.MenuItem();
        this.menuItem6 = new System.Windows.Forms.MenuItem();
        this.menuItem5 = new System.Windows.Forms.MenuItem();
        this.menuItem1 = new System.Windows.Forms.MenuItem();
        this.menuItem2 = new System.Windows.Forms.MenuItem();
        this.mainMenu1 = new System.Windows.Forms.MainMenu();
        // 
        // tabMain
        // 
        this.tabMain.Controls.Add(this.tabPage1);
        this.tabMain.Controls.Add(this.tabPage4);
        this.tabMain.Controls.Add(this.tabPage2);
        this.tabMain.SelectedIndex = 0;
        this.tabMain.Size = new System.Drawing.Size(240, 272);
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.lDest);
        this.tabPage1.Controls.Add(this.label1);
        this.tabPage1.Controls.Add(this.cmbDestType);
        this.tabPage1.Controls.Add(this.cmbSrcScale);
        this.tabPage1.Controls.Add(this.lblSource);
        this.tabPage1.Controls.Add(this.lPercent);
        this.tabPage1.Controls.Add(this.cmbSrcType);
        this.tabPage1.Controls.Add(this.txtSrc);
        this.tabPage1.Controls.Add(this.cmbDestScale);
        this.tabPage1.Location = new System.Drawing.Point(4, 4);
        this.tabPage1.Size = new System.Drawing.Size(232, 246);
        this.tabPage1.Text = "Values";
        // 
        // lDest
        // 
        this.lDest.Location = new System.Drawing.Point(8, 96);
        this.lDest.Size = new System.Drawing.Size(216, 20);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(8, 72);
        this.label1.Text = "Result";
        // 
        // cmbDestType
        // 
        this.cmbDestType.Location = new System.Drawing.Point(112, 72);
        this.cmbDestType.Size = new System.Drawing.Size(56, 21);
        this.cmbDestType.SelectedIndexChanged += new System.EventHandler(this.cmbDestScale_SelectedIndexChanged);
        // 
        // cmbSrcScale
        // 
        this.cmbSrcScale.DisplayMember = "1/1";
        this.cmbSrcScale.Location = new System.Drawing.Point(171, 8);
        this.cmbSrcScale.Size = new System.Drawing.Size(56, 21);
        this.cmbSrcScale.ValueMember = "1/1";
        this.cmbSrcScale.SelectedIndexChanged += new System.EventHandler(this.cmbDestScale_SelectedIndexChanged);
        // 
        // lblSource
        // 
        this.lblSource.Location = new System.Drawing.Point(8, 8);
        this.lblSource.Text = "Source";
        // 
        // lPercent
        // 
        this.lPercent.Location = new System.Drawing.Point(4, 120);
        this.lPercent.Size = new System.Drawing.Size(224, 40);
        // 
        // cmbSrcType
        // 
        this.cmbSrcType.Location = new System.Drawing.Point(112, 8);
        this.cmbSrcType.Size = new System.Drawing.Size(56, 21);
        this.cmbSrcType.SelectedIndexChanged += new System.EventHandler(this.cmbDestScale_SelectedIndexChanged);
        // 
        // txtSrc
        // 
        this.txtSrc.Location = new System.Drawing.Point(4, 32);
        this.txtSrc.Size = new System.Drawing.Size(222, 20);
        this.txtSrc.Text = "";
        this.txtSrc.TextChanged += new System.EventHandler(this.txtSrc_TextChanged);
        this.txtSrc.GotFocus += new System.EventHandler(this.txtSrc_GotFocus);
        this.txtSrc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrc_KeyPress);
        this.txtSrc.LostFocus += new System.EventHandler(this.txtDest1_LostFocus);
        // 
        // cmbDestScale
        // 
        this.cmbDestScale.Location = new System.Drawing.Point(171, 72);
        this.cmbDestScale.Size = new System.Drawing.Size(56, 21);
        this.cmbDestScale.SelectedIndexChanged += new System.EventHandler(this.cmbDestScale_SelectedIndexChanged);
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.lPercent2);
        this.tabPage4.Controls.Add(this.cmbDest1);
        this.tabPage4.Controls.Add(this.cmbSrc1);
        this.tabPage4.Controls.Add(this.label9);
        this.tabPage4.Controls.Add(this.label8);
        this.tabPage4.Controls.Add(this.lScale);
        this.tabPage4.Controls.Add(this.txtDest1);
        this.tabPage4.Controls.Add(this.txtSrc1);
        this.tabPage4.Location = new System.Drawing.Point(4, 4);
        this.tabPage4.Size = new System.Drawing.Size(232, 246);
        this.tabPage4.Text = "Scale";
        // 
        // lPercent2
        // 
        this.lPercent2.Location = new System.Drawing.Point(8, 144);
        this.lPercent2.Size = new System.Drawing.Size(218, 40);
        // 
        // cmbDest1
        // 
        this.cmbDest1.Location = new System.Drawing.Point(168, 64);
        this.cmbDest1.Size = new System.Drawing.Size(56, 21);
        this.cmbDest1.SelectedIndexChanged += new System.EventHandler(this.cmbSrc1_SelectedIndexChanged);
        // 
        // cmbSrc1
        // 
        this.cmbSrc1.Location = new System.Drawing.Point(168, 32);
        this.cmbSrc1.Size = new System.Drawing.Size(56, 21);
        this.cmbSrc1.SelectedIndexChanged += new System.EventHandler(this.cmbSrc1_SelectedIndexChanged);
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(8, 64);
        this.label9.Size = new System.Drawing.Size(56, 24);
        this.label9.Text = "Result:";
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(8, 32);
        this.label8.Size = new System.Drawing.Size(56, 24);
        this.label8.Text = "Source:";
        // 
        // lScale
        // 
        this.lScale.Location = new System.Drawing.Point(8, 112);
        this.lScale.Size = new System.Drawing.Size(216, 20);
        this.lScale.Text = "Scale: 1/";
        // 
        // txtDest1
        // 
        this.txtDest1.Location = new System.Drawing.Point(64, 64);
        this.txtDest1.Size = new System.Drawing.Size(96, 20);
        this.txtDest1.Text = "";
        this.txtDest1.TextChanged += new System.EventHandler(this.txtSrc1_TextChanged);
        this.txtDest1.GotFocus += new System.EventHandler(this.txtSrc_GotFocus);
        this.txtDest1.LostFocus += new System.EventHandler(this.txtDest1_LostFocus);
        // 
        // txtSrc1
        // 
        this.txtSrc1.Location = new System.Drawing.Point(64, 32);
        this.txtSrc1.Size = new System.Drawing.Size(96, 20);
        this.txtSrc1.Text = "";
        this.txtSrc1.TextChanged += new System.EventHandler(this.txtSrc1_TextChanged);
        this.txtSrc1.GotFocus += new System.EventHandler(this.txtSrc_GotFocus);
        this.txtSrc1.LostFocus += new System.EventHandler(this.txtDest1_LostFocus);
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.label6);
        this.tabPage2.Controls.Add(this.pictureBox2);
        this.tabPage2.Controls.Add(this.label5);
        this.tabPage2.Controls.Add(this.label4);
        this.tabPage2.Controls.Add(this.label3);
        this.tabPage2.Controls.Add(this.label2);
        this.tabPage2.Controls.Add(this.pictureBox1);
        this.tabPage2.Location = new System.Drawing.Point(4, 4);
        this.tabPage2.Size = new System.Drawing.Size(232, 246);
        this.tabPage2.Text = "About";
        // 
        // label6
        // 
        this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
        this.label6.ForeColor = System.Drawing.Color.Blue;
        this.label6.Location = new System.Drawing.Point(119, 226);
        this.label6.Size = new System.Drawing.Size(112, 16);
        this.label6.Text = "http://www.gardavel.example";
        this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
        this.pictureBox2.Location = new System.Drawing.Point(42, 8);
        this.pictureBox2.Size = new System.Drawing.Size(152, 56);
        // 
        // label5
        // 
        this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
        this.label5.ForeColor = System.Drawing.Color.Blue;
        this.label5.Location = new System.Drawing.Point(8, 226);
        this.label5.Size = new System.Drawing.Size(112, 20);
        this.label5.Text = "pscale@gardavel.example";
        // 
        // label4
        // 
        this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
        this.label4.Location = new System.Drawing.Point(8, 192);
        this.label4.Size = new System.Drawing.Size(112, 32);
        this.label4.Text = "Sam Example, GardaVel © 2005";
        // 
        // label3
        // 
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.Location = new System.Drawing.Point(165, 200);
        this.label3.Size = new System.Drawing.Size(64, 20);
        this.label3.Text = "Version 1.0";
        this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // label2
        // 
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
        this.label2.Location = new System.Drawing.Point(42, 72);
        this.label2.Size = new System.Drawing.Size(158, 48);
        this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.label2.Text = "Calculator for scale modellers";
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(8, 112);
        this.pictureBox1.Size = new System.Drawing.Size(216, 80);
        // 
        // menuItem3
        // 
        this.menuItem3.MenuItems.Add(this.menuItem4);
        this.menuItem3.MenuItems.Add(this.menuItem6);
        this.menuItem3.MenuItems.Add(this.menuItem5);
        this.menuItem3.MenuItems.Add(this.menuItem1);
        this.menuItem3.Text = "View";
        // 
        // menuItem4
        // 
        this.menuItem4.Text = "Calculate values";
        this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
        // 
        // menuItem6
        // 
        this.menuItem6.Text = "Calculate scale";
        this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
        // 
        // menuItem5
        // 
        this.menuItem5.Text = "-";
        // 
        // menuItem1
        // 
        this.menuItem1.Text = "About";
        this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
        // 
        // menuItem2
        // 
        this.menuItem2.Text = "Exit";
        this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
        // 
        // mainMenu1
        // 
        this.mainMenu1.MenuItems.Add(this.menuItem3);
        this.mainMenu1.MenuItems.Add(this.menuItem2);
        // 
        // PocketScale
        // 
        this.ClientSize = new System.Drawing.Size(240, 272);
        this.Controls.Add(this.tabMain);
        this.Menu = this.mainMenu1;
        this.Text = "GardaVel PocketScale";

    }

	/// <summary>
	/// Runs the message loop on the form until it closes or menuItem2 calls Application.Exit.
	/// </summary>
	static void Main() 
	{
		Application.Run(new PocketScale());
    }

    private void myCalculateValue ()
    {
        double dSrcScale, dDestScale;
        double dSrcMul, dDestMul;
        double dPercent = 1.0;
        double dDest = 1.0;

        // An empty source skips the calculation, so the result labels keep their last text.
        if (txtSrc.Text != "")
        {
            try
            {
                dSrcMul = this.myGetMillimetresPerUnit(cmbSrcType.Text);
                dSrcScale = this.myGetScale(cmbSrcScale.Text);
                dDestMul = this.myGetUnitsPerMillimetre(cmbDestType.Text);
                dDestScale = this.myGetScale(cmbDestScale.Text);

                // Real-size length in millimetres. For 10 mm at 1/160 this is 10 * 1 * 160 = 1600.
                dDest = Convert.ToDouble(txtSrc.Text) * dSrcMul * dSrcScale;
                // Worked ratio with both units in mm: 100 * 160 / 87 ≈ 183.9% for 1/160 to 1/87.
                // Both units go through millimetres per unit here.
                dPercent = 100 * ((dSrcScale * dSrcMul) / (myGetMillimetresPerUnit(cmbDestType.Text) * dDestScale));

                lPercent.Text = "Conversion percent: " + Convert.ToString(dPercent) + "%";

                // Dividing by the target scale gives the model length in mm, and dDestMul then
                // turns it into the target unit: 1600 / 87 ≈ 18.39 mm for 1/87.
                dDest = dDest / dDestScale;
                dDest = dDest * dDestMul;

                lDest.Text = Convert.ToString(dDest);
            }
            catch
            {
                // A bad number or an unreadable scale clears the box. That raises TextChanged
                // again, which lands in the empty-text check above and does nothing more.
                txtSrc.Text = "";
            }
        }
    }

    private void myCalculateScale ()
    {
        double dSmul = 1.0;
        double dSscale;
        double dDmul = 1.0;
        double dPercent;
        double dSrc = 1.0;
        double dDest = 1.0;

        try
        {
            // txtSrc1 and txtDest1 have no key filter, so text that does not parse is cleared, and
            // the empty-text check below then skips the calculation.
            dSrc = Convert.ToDouble(txtSrc1.Text);
        }
        catch
        {
            txtSrc1.Text = "";
        }
        try
        {
            dDest = Convert.ToDouble(txtDest1.Text);
        }
        catch
        {
            txtDest1.Text = "";
        }
        if (txtSrc1.Text != "" && txtDest1.Text != "")
        {
            //Calculate conversion factor
            dSmul = myGetMillimetresPerUnit(cmbSrc1.Text);
            dDmul = myGetMillimetresPerUnit(cmbDest1.Text);
            // Real length over model length, both in mm. 16 m against 100 mm gives 16 * 1000 /
            // (100 * 1) = 160, shown as 1/160, with a percent of 100 / 160 = 0.625.
            dSscale = (dSrc * dSmul) / (dDest * dDmul);
            lScale.Text = "Scale: 1/" + Convert.ToString(dSscale);
            dPercent = 100 / dSscale;
            lPercent2.Text = "Conversion percent: " + Convert.ToString(dPercent) + "%";
        }
    }

    /// <summary>
    /// Looks up millimetres per unit for a unit name. asNames and anValues must stay index-aligned.
    /// An unknown name falls back to 1.0, the same as mm.
    /// </summary>
    private double myGetMillimetresPerUnit(string sText)
    {
        for (int i = 0; i < asNames.GetLength(0); i++)
        {
            if (sText == asNames[i])
            {
                return anValues[i];
            }
        }
        return 1.0;
    }


    /// <summary>
    /// Looks up units per millimetre, the reciprocal of anValues, through asDNames and anDValues,
    /// which must also stay index-aligned.
    /// </summary>
    private double myGetUnitsPerMillimetre(string sText)
    {
        for (int i = 0; i < asDNames.GetLength(0); i++)
        {
            if (sText == asDNames[i])
            {
                return anDValues[i];
            }
        }
        // An unknown name returns 1.0, the same as mm.
        return 1.0;
    }

    /// <summary>
    /// Reads the number after the last '/' up to the first character that is neither a digit nor
    /// '.', so "1/2000" gives 2000 and "Swe 1/44" gives 44. Text with no number there throws, and
    /// the caller catches it.
    /// </summary>
    private double myGetScale(string sText)
    {
        string sNumber = System.Text.RegularExpressions.Regex.Match(sText.Substring(sText.LastIndexOf('/') + 1), "^[0-9.]*").Value;
        return Convert.ToDouble(sNumber, System.Globalization.CultureInfo.InvariantCulture);
    }
    
	private void menuItem1_Click(object sender, System.EventArgs e)
	{
        // Index 2 is the About tab.
        tabMain.SelectedIndex = 2;
        tabMain.Refresh();
	}

	private void menuItem2_Click(object sender, System.EventArgs e)
	{
        Application.Exit();
	}

	private void menuItem4_Click(object sender, System.EventArgs e)
	{
        tabMain.SelectedIndex = 0;
        tabMain.Refresh();
	}

	/// <summary>
	/// Shared by all four combo boxes on the Values tab.
	/// </summary>
	private void cmbDestScale_SelectedIndexChanged(object sender, System.EventArgs e)
	{
        this.myCalculateValue();
	}

    private void txtSrc_TextChanged(object sender, System.EventArgs e)
	{
		this.myCalculateValue();
	}

	private void txtSrc_GotFocus(object sender, System.EventArgs e)
	{
	    // Shows the soft input panel. Shared by txtSrc, txtSrc1 and txtDest1.
	    this.ip.Enabled=true;
	}

    private void txtSrc1_TextChanged(object sender, System.EventArgs e)
	{
        this.myCalculateScale();
	}

    private void cmbSrc1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
        this.myCalculateScale();
	}

	private void txtDest1_LostFocus(object sender, System.EventArgs e)
	{
        // Shared LostFocus handler for all three text boxes, despite its name. It hides the input
        // panel.
        this.ip.Enabled=false;
	}

	private void txtSrc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		if (e.KeyChar!=Convert.ToChar("0")
            && e.KeyChar!=Convert.ToChar("1")
            && e.KeyChar!=Convert.ToChar("2")
            && e.KeyChar!=Convert.ToChar("3")
            && e.KeyChar!=Convert.ToChar("4")
            && e.KeyChar!=Convert.ToChar("5")
            && e.KeyChar!=Convert.ToChar("6")
            && e.KeyChar!=Convert.ToChar("7")
            && e.KeyChar!=Convert.ToChar("8")
            && e.KeyChar!=Convert.ToChar("9")
            && e.KeyChar!=Convert.ToChar(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
            && e.KeyChar!=Convert.ToChar("\b"))
            {
                e.Handled=true;
            }
        
	}

	private void menuItem6_Click(object sender, System.EventArgs e)
	{
        // Index 1 is the Scale tab, tabPage4, because it was the second page added to tabMain.
        tabMain.SelectedIndex = 1;
        tabMain.Refresh();
	}
}
}
