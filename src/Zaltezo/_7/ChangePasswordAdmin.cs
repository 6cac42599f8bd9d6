/*
 * Lets a user change their password: Save checks the old password against the stored one for the
 * current user, then writes the new one. Admins are matched by Database.uid. That goes through SQL
 * against Mst_User when Database.dbtype is "MS ACCESS" and through TelreVo.BusinessObject
 * otherwise. Other users are matched by Database.empcode through BusinessObject calls. SetLanguage
 * runs on Load and relabels the controls from Database.language, so the static Database fields
 * must be set before the form opens. Cancel clears both password boxes, and Close closes the form
 * and resets Database.index.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ChangePasswordAdmin : Form
    {
        public ChangePasswordAdmin()
        {
            InitializeComponent();
        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overwrites label and button text from Database.language. A value that matches no branch
        /// keeps the designer text: English wording, with "Password Customization" as the section
        /// title.
        /// </summary>
        void SetLanguage()
        {
            if (Database.language == "English")
            {
                lblChangePAss.Text = "Change Password";
                lbl_C_P1.Text = "Change Password";
                lblOld.Text = "OLD PASSWORD*";
                lbl_N.Text = "NEW PASSWORD*";
                btn_Save.Text = "Save";
                button1.Text = "Cancel";
                btnClose.Text = "Close";

            }
            else if (Database.language == "Korea")
            {
                lblChangePAss.Text = "비밀번호 변경";
                lbl_C_P1.Text = "비밀번호 변경";
                lblOld.Text = "기존 비밀번호";
                lbl_N.Text = "새 비밀번호";
                btn_Save.Text = "저장";
                button1.Text = "취소";
                btnClose.Text = "Close";
            }
            // Starts a second if chain, so "English" and "Korea" fall through it without a match
            // and keep the text set above.
            if (Database.language == "Arabic")
            {
                lblChangePAss.Text = "تغيير كلمة السر";
                lbl_C_P1.Text = "تغيير كلمة السر";
                lblOld.Text = "كلمة المرور القديمة*";
                lbl_N.Text = "كلمة السر الجديدة*";
                btn_Save.Text = "حفظ";
                button1.Text = "إلغاء";
                btnClose.Text = "قريب";

            }
            else if (Database.language == "Persian")
            {
                lblChangePAss.Text = "تغییر رمز عبور";
                lbl_C_P1.Text = "تغییر رمز عبور";
                lblOld.Text = "رمز عبور قدیمی";
                lbl_N.Text = "رمز عبور جدید";
                btn_Save.Text = "ذخیره";
                button1.Text = "انصراف";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblChangePAss.Text = "เปลี่ยนรหัสผ่าน";
                lbl_C_P1.Text = "เปลี่ยนรหัสผ่าน";
                lblOld.Text = "รหัสผ่านเก่า";
                lbl_N.Text = "รหัสผ่านใหม่";
                btn_Save.Text = "บันทึก";
                button1.Text = "ยกเลิก";
                btnClose.Text = "ปิด";
            }

            else if (Database.language == "Turkish")
            {
                lblChangePAss.Text = "Sifre degistir";
                lbl_C_P1.Text = "Sifre degistir";
                lblOld.Text = "Eski sifre";
                lbl_N.Text = "Yeni sifre";
                btn_Save.Text = "Kayıt etmek";
                button1.Text = "İptal etmek";
                btnClose.Text = "Kapat";

            }
            else if (Database.language == "Spanish")
            {
                lblChangePAss.Text = "Cambia la contraseña";
                lbl_C_P1.Text = "Cambia la contraseña";
                lblOld.Text = "Contraseña anterior*";
                lbl_N.Text = "Nueva contraseña*";
                btn_Save.Text = "Salvar";
                button1.Text = "Cancelar";
                btnClose.Text = "Cerca";
            }

        }

        private void ChangePasswordAdmin_Load(object sender, EventArgs e)
        {
            txtOld.Focus();
            
            SetLanguage();
            // With no user type set, Load returns after constructing oldLogin, and the form stays
            // open with its labels already translated.
            if (Database.utype == null)
            {
                oldLogin l = new oldLogin();
                return;
            }

        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Picks the account path by role. Only the exact string "admin" takes the uid path;
            // any other type goes to the employee-code path.
            if (Database.utype.ToString() == "admin")
            {
                try
                {
                    int l = 0;
                    DataTable d = new DataTable();

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Doubling each single quote stops a quote typed in the password from
                        // ending the SQL string literal. int.Parse throws FormatException for a
                        // non-numeric uid, and the catch below shows that as a message.
                        string s = "SELECT [User_Login_Id],[User_Name],[User_Password] FROM [Mst_User]  WHERE   [User_Id] = " + int.Parse(Database.uid.ToString()) + " And [User_Password] = '" + txtOld.Text.Replace("'", "''") + "' ";
                        d = AccessDataBase.GetDataTable(s);
                    }
                    else
                    {
                        d = TelreVo.BusinessObject.ValidatePassword(int.Parse(Database.uid.ToString()), txtOld.Text);
                    }
                    
                    // A row coming back means the old password matched for this user. With no
                    // rows, the mismatch message shows and nothing is written.
                    if (d.Rows.Count > 0)
                    {
                        if (Database.dbtype == "MS ACCESS")
                        {
                            string s = "UPDATE  [Mst_User] SET [User_Password]='" + txtNew.Text.Replace("'", "''")
                           + "' WHERE [User_Id] = " + int.Parse(Database.uid.ToString());
                            // The update text uses the same quote doubling, and the success
                            // message below follows any update that does not throw.
                            AccessDataBase.InsertData(s);

                        }
                        else
                        {
                            l = TelreVo.BusinessObject.ChangePassword(txtNew.Text, int.Parse(Database.uid.ToString()));

                        }

                        MessageBox.Show("Message: Your Password Successfully Changed");
                    }
                    else
                    {
                        MessageBox.Show("Error: Your Old Password not matched to database please try again");
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    int l = 0;
                    DataTable d = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {

                    }
                    else
                    {
                        // Employees are matched by Database.empcode as text rather than by the
                        // numeric uid.
                        d = TelreVo.BusinessObject.Select_Emp_ValidatePassword(Database.empcode.ToString(), txtOld.Text);
                    }
                        

                    if (d.Rows.Count > 0)
                    {
                        l = TelreVo.BusinessObject.Update_EmpPassword(txtNew.Text, Database.empcode.ToString());
                        MessageBox.Show("Message: Your Password Successfully Changed");
                    }
                    else
                    {
                        MessageBox.Show("Error: Your Old Password not matched to database please try again");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
    
            // Runs after either branch, including after a caught exception, so both boxes are
            // empty once Save finishes.
            txtOld.Text = txtNew.Text = "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel only clears the two password boxes; the form stays open.
            txtOld.Text = txtNew.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            // Close does not end the method, so this reset still runs as the form closes.
            Database.index = 0;
        }

        private void groupBox1_Password_Enter(object sender, EventArgs e)
        {

        }
    }
}
