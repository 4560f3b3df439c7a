/*
 * Builds, in code, a fixed-size welcome dialog centred on screen, made of an image resource, two
 * check boxes and an OK button that only closes the form. The check boxes are internal fields, so
 * code in the same assembly that shows the form can set or read them.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// The StartUp screen for the Spread Designer.
    /// </summary>
    public class StartupScreen : Form
    {
        private Container components = null;
        internal PictureBox startupImage;
        internal CheckBox showOnStartupCheckBox;
        internal CheckBox autoLaunchCheckBox;
        internal Button okButton;
        internal Label tipLabel;
        internal PictureBox startupImage2;
        internal Label headerLabel;

        /// <summary>
        /// Create an instance of the StartUpScreen
        /// </summary>
        public StartupScreen()
        {
            InitializeComponent();
            this.AutoScale = false;
        }

        /// <summary>
        /// Releases resources that are used by that object.
        /// </summary>
        /// <param name="disposing">Indicates that the method was called programmatically.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both pictures keep the default location 0,0 and the size 484 by 284; tipLabel and
        /// startupImage2 start hidden and overlay the first image when made visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(StartupScreen));

            this.headerLabel = new Label();

            this.Load += new System.EventHandler(StartupScreen_Load);

            this.startupImage = new PictureBox();
            this.showOnStartupCheckBox = new CheckBox();
            this.autoLaunchCheckBox = new CheckBox();
            this.okButton = new Button();
            this.tipLabel = new Label();
            this.startupImage2 = new PictureBox();

            this.SuspendLayout();

            this.startupImage.Anchor =
                ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right);
            this.startupImage.Name = "startupscreen_Image";
            this.startupImage.Image = (System.Drawing.Image)resources.GetObject("startupscreen_Image.Image");
            this.startupImage.Size = new System.Drawing.Size(484, 284);
            this.startupImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.startupImage.TabIndex = 0;
            this.startupImage.TabStop = false;

            this.showOnStartupCheckBox.Location = new System.Drawing.Point(3, 297);
            this.showOnStartupCheckBox.Name = "startupscreen_cbShowStartupScreen";
            this.showOnStartupCheckBox.Size = new System.Drawing.Size(365, 23);
            this.showOnStartupCheckBox.TabIndex = 1;
            this.showOnStartupCheckBox.Text = "&Show this dialog on startup";

            this.autoLaunchCheckBox.Location = new System.Drawing.Point(3, 325);
            this.autoLaunchCheckBox.Name = "startupscreen_cbAutoLaunch";
            this.autoLaunchCheckBox.Size = new System.Drawing.Size(365, 22);
            this.autoLaunchCheckBox.TabIndex = 2;
            this.autoLaunchCheckBox.Text = "&Auto-launch Spread Designer" +
                                                    " on new instance of Spread";

            this.okButton.Location = new System.Drawing.Point(367, 318);
            this.okButton.Name = "startupscreen_OkBtn";
            this.okButton.Size = new System.Drawing.Size(95, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(OkBtn_Click);

            this.tipLabel.BackColor = System.Drawing.Color.Transparent;
            this.tipLabel.BorderStyle = BorderStyle.Fixed3D;
            this.tipLabel.Location = new System.Drawing.Point(28, 174);
            this.tipLabel.Name = "startupscreen_TipLabel";
            this.tipLabel.Size = new System.Drawing.Size(300, 106);
            this.tipLabel.TabIndex = 4;
            this.tipLabel.Text = "Here is the control to add tips and Did" +
                                              " You Know? content.";
            this.tipLabel.Visible = false;

            this.startupImage2.Anchor =
                ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right);
            this.startupImage2.Image = ((System.Drawing.Image)(resources.GetObject("startupscreen_Image2.Image")));
            this.startupImage2.Name = "startupscreen_Image2";
            this.startupImage2.Size = new System.Drawing.Size(484, 284);
            this.startupImage2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.startupImage2.TabIndex = 5;
            this.startupImage2.TabStop = false;
            this.startupImage2.Visible = false;

            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(484, 354);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[]{
            this.tipLabel,
            this.okButton,
            this.autoLaunchCheckBox,
            this.showOnStartupCheckBox,
            this.startupImage,
            this.startupImage2});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "StartupScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welcome to Spread Designer";

            this.ResumeLayout(false);
        }

        private void OkBtn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void StartupScreen_Load(object sender, System.EventArgs e)
        {
            // With no owner, the form keeps its default icon.
            if (Owner != null) Icon = Owner.Icon;
        }
    }
}
