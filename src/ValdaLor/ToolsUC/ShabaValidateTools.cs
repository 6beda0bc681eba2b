/*
 * Lets a user enter a 26-character number, checks its shape through a validator extender, then
 * runs an IBAN-style mod-97 check. When the check passes, it shows a name looked up from the
 * digits at positions 4–6 and the last 18 digits. The click handler calls the extender's Validate
 * first, which raises ValidatePro. That handler's length and format rules are what keep the fixed
 * substrings and the numeric parse in the click handler from throwing. Results go into three
 * read-only boxes, and the bank and account boxes are cleared when the check fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using Int128 = System.Numerics.BigInteger;

namespace ValdaLor.ToolsUC {
		public class ShabaValidateTools: UserControl{

			private IContainer components;
			private Button btnValidate;
			private TextBox textSource;
			private GroupBox groupBox;
			private Label labelSource;
			private ValidatorExtender textValidatorExtender;
			private Label labelVali;
			private TextBox textVali;
			private Label labelAccount;
			private Label labelBank;
			private TextBox textAccount;
			private TextBox textBank;

			//构造函数
			public ShabaValidateTools() {InitializeComponent();}

			//初始化函数
			public void Init() {
			}

			private void btnValidate_Click(object c, EventArgs e) 
			{
				// Stops unless ValidatePro accepted the text, so everything below can assume
				// exactly two uppercase letters followed by 24 digits.
				if(!textValidatorExtender.Validate())return ;
				string sSource=this.textSource.Text.Trim();
				
				// Turns the two letters into numbers (A=10 … Z=35): for "AB", A gives 10 and B
				// gives 11, so the key is "1011".
				string sCheckKey=GetCodeFromChar(sSource[0])+GetCodeFromChar(sSource[1]);
				string sBranchKey=sSource.Substring(2,2);
				// Rearranges the text as the 22 digits from position 4, then the letter codes,
				// then the two digits at positions 2–3, giving 28 digits.
				string sTemplate=sSource.Substring(4,22)+sCheckKey+sBranchKey;
				// A 28-digit number does not fit in a long, which is why the Int128 alias for
				// BigInteger is used; a remainder of 1 modulo 97 means the check digits match.
				Int128 iNumber=Int128.Parse(sTemplate);
				if((iNumber%97) ==1){
					this.textVali.Text="شماره شبا معتبر است";
					this.textBank.Text=GetBankName(sSource.Substring(4,3));
					this.textAccount.Text=sSource.Substring(8,18);
				}else{
					this.textVali.Text="شماره شبا معتبر نیست";
					this.textBank.Text="";
					this.textAccount.Text="";
				}
				
			}

			private void textValidatorExtender_ValidatePro(object c, ValidateProEventArgs e) 
			{
				if(e.Control.Name=="textSource"){
					// Runs three checks in order: empty, then length 26, then character format.
					// The length test must come first because CheckFormat reads indexes 0 and 1
					// without bounds checks.
					e.PerformDefault=false;
					if(textSource.Text.Trim()==""){
						e.ErrorString="شماره شبا را وارد کنید";
						e.ValidateOK=false;
						return ;
					}		
					if(textSource.Text.Trim().Length !=26){
						e.ErrorString="شماره شبا باید ۲۶ حرف باشد";
						e.ValidateOK=false;
						return ;
					}				
					if(!CheckFormat(textSource.Text.Trim())){					
						e.ErrorString="قالب شماره شبا نادرست است";
						e.ValidateOK=false;
						return ;
					}
				}
			}
			
			private string GetCodeFromChar(char cSource)
			{
				// Subtracts the code of 'A', so only 'A'–'Z' map to 10–35 and any other character
				// yields an empty string.
				int getCode=Convert.ToInt32(cSource)-65;
				if((getCode >=0) && (getCode<=25)){
					return (getCode+10).ToString();
				}else{
					return "";
				}
			}

			/// <summary>
			/// Returns true only if the first two characters are uppercase ASCII letters and every
			/// later one is an ASCII digit. The caller must supply at least two characters.
			/// </summary>
			private bool CheckFormat(string cSource)
			{
				for (int iFor=0;iFor<2;iFor++)
				{
					if(cSource[iFor] <'A' || cSource[iFor]>'Z'){
						return false;
					}
				}

				for (int iFor=2;iFor<cSource.Length;iFor++)
				{
					if(cSource[iFor] <'0' || cSource[iFor]>'9'){
						return false;
					}
				}
				return true;							
			}
			
			/// <summary>
			/// Maps a three-digit code to a display name; several codes share one name, and unknown
			/// codes give an empty string.
			/// </summary>
			private string GetBankName(string cSource)
			{
				switch (cSource){
					case "017":
						return "بانک ملی ایران";
					case "018":
						return "بانک تجارت";
					case "019":
						return "بانک صادرات";
					case "010":
						return "بانک مرکزی";
					case "012":
						return "بانک ملت";
					case "013":
						return "بانک رفاه کارگران";
					case "016":
						return "بانک کشاورزی";
					case "015":
						return "بانک سپه";
					case "014":
						return "پست بانک ایران";
					case "022":
						return "بانک مسکن";
					case "055":
						return "موسسه ی اعتباری توسعه";
					case "051":
						return "موسسه ی اعتباری توسعه";
					case "058":
						return "بانک سپه";
					case "053":
						return "بانک کارآفرین";
					case "054":
						return "بانک پارسیان";
					case "056":
						return "بانک سینا";
					case "057":
						return "بانک پاسارگاد";
					case "050":
						return "بانک سپه";
					case "059":
						return "بانک سامان";
					case "060":
						return "بانک پاسارگاد";
					case "061":
						return "بانک پاسارگاد";
					case "062":
						return "بانک پارسیان";
					case "063":
						return "بانک آینده ";
					case "538":
						return "مؤسسه مالی و اعتباری قوامین";
					case "730":
						return "مؤسسه اعتباری ملل";
					case "226":
						return "موسسه مالی و اعتباری ملل";
					case "219":
						return "موسسه مالی و اعتباری کاسپین";
					case "217":
						return "موسسه مالی و اعتباری ثامن";
					default:
						break;
				}
				return "";

			}

			protected override void Dispose(bool disposing)
			{
				// Disposes the container that the validator extender was constructed with in
				// InitializeComponent.
				if(disposing && components!=null){
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			private void InitializeComponent()
			{
				this.components=new Container();
				this.btnValidate=new Button();
				this.textSource=new TextBox();
				this.groupBox=new GroupBox();
				this.labelAccount=new Label();
				this.labelBank=new Label();
				this.textAccount=new TextBox();
				this.textBank=new TextBox();
				this.labelVali=new Label();
				this.labelSource=new Label();
				this.textVali=new TextBox();
				this.textValidatorExtender=new ValidatorExtender(this.components);
				this.groupBox.SuspendLayout();
				this.SuspendLayout();

				this.btnValidate.Location=new Point(24,51);
				this.btnValidate.Name="btnValidate";
				this.btnValidate.Size=new Size(218,45);
				this.btnValidate.TabIndex=1;
				this.btnValidate.Text="بررسی";
				this.btnValidate.UseVisualStyleBackColor=true;
				this.btnValidate.Click+=new EventHandler(this.btnValidate_Click);

				this.textSource.BackColor=Color.White;
				this.textSource.Location=new Point(24,24);
				this.textSource.Name="textSource";
				this.textValidatorExtender.SetRequired(this.textSource,true);
				this.textSource.RightToLeft=RightToLeft.No;
				this.textSource.Size=new Size(218,21);
				this.textSource.TabIndex=0;

				this.groupBox.Controls.Add(this.labelAccount);
				this.groupBox.Controls.Add(this.labelBank);
				this.groupBox.Controls.Add(this.textAccount);
				this.groupBox.Controls.Add(this.textBank);
				this.groupBox.Controls.Add(this.labelVali);
				this.groupBox.Controls.Add(this.labelSource);
				this.groupBox.Controls.Add(this.textVali);
				this.groupBox.Controls.Add(this.textSource);
				this.groupBox.Controls.Add(this.btnValidate);
				this.groupBox.Dock=DockStyle.Fill;
				this.groupBox.Location=new Point(0,0);
				this.groupBox.Name="groupBox";
				this.groupBox.Size=new Size(378,197);
				this.groupBox.TabIndex=5;
				this.groupBox.TabStop=false;
				this.groupBox.Text="بررسی شماره شبا";

				this.labelAccount.AutoSize=true;
				this.labelAccount.Location=new Point(248,132);
				this.labelAccount.Name="labelAccount";
				this.labelAccount.Size=new Size(120,13);
				this.labelAccount.TabIndex=9;
				this.labelAccount.Text="شماره حساب";

				this.labelBank.AutoSize=true;
				this.labelBank.Location=new Point(248,159);
				this.labelBank.Name="labelBank";
				this.labelBank.Size=new Size(47,13);
				this.labelBank.TabIndex=10;
				this.labelBank.Text="بانک";

				this.textAccount.BackColor=Color.FromArgb(255,255,192);
				this.textAccount.Location=new Point(24,129);
				this.textAccount.Name="textAccount";
				this.textAccount.ReadOnly=true;
				this.textAccount.RightToLeft=RightToLeft.No;
				this.textAccount.Size=new Size(218,21);
				this.textAccount.TabIndex=3;

				this.textBank.BackColor=Color.FromArgb(255,255,192);
				this.textBank.Location=new Point(24,156);
				this.textBank.Name="textBank";
				this.textBank.ReadOnly=true;
				this.textBank.Size=new Size(218,21);
				this.textBank.TabIndex=4;

				this.labelVali.AutoSize=true;
				this.labelVali.Location=new Point(248,105);
				this.labelVali.Name="labelVali";
				this.labelVali.Size=new Size(35,13);
				this.labelVali.TabIndex=7;
				this.labelVali.Text="نتیجه";

				this.labelSource.AutoSize=true;
				this.labelSource.Location=new Point(248,27);
				this.labelSource.Name="labelSource";
				this.labelSource.Size=new Size(62,13);
				this.labelSource.TabIndex=7;
				this.labelSource.Text="شماره شبا";

				this.textVali.BackColor=Color.FromArgb(255,255,192);
				this.textVali.Location=new Point(24,102);
				this.textVali.Name="textVali";
				this.textVali.ReadOnly=true;
				this.textVali.Size=new Size(218,21);
				this.textVali.TabIndex=2;

				this.textValidatorExtender.ValidatePro+=new EventHandler<ValidateProEventArgs>(this.textValidatorExtender_ValidatePro);

				this.AutoScaleDimensions=new SizeF(6F,13F);
				this.AutoScaleMode=AutoScaleMode.Font;
				this.Controls.Add(this.groupBox);
				this.Font=new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
				this.Name="ShabaValidateTools";
				this.RightToLeft=RightToLeft.Yes;
				this.Size=new Size(378,197);
				this.groupBox.ResumeLayout(false);
				this.groupBox.PerformLayout();
				this.ResumeLayout(false);
			}
			
		}
	}
