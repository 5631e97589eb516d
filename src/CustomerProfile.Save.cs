/*
 * Handles the Save click on the customer form. It checks the inputs first, and any failed check
 * shows a tooltip on that control, moves focus there and returns before the database is touched.
 * It then runs the default-customer procedure and either updates the customer named in cmbCustCode
 * (rbtnCUSTM) or inserts a new one (rbtnCUSTN, gated by SP_CHECKDBCONFIG). Each path writes the
 * APOS_Customer row, calls SETOPNBAL, writes discount rows from dataGridView2 and credit rows from
 * dataGridView5 for each POS in checkedListBox1, then reloads the group grid and calls GETRESET.
 * The shared connection con is opened and closed around each step, and form fields such as check,
 * dobtype, cardvalue and cardpoint carry values from the top of the handler into the SQL
 * parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;
using System.Media;

using System.Speech.Synthesis;
using ClosedXML.Excel;
using System.Linq;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// The work is split into three stages. Every input check runs before the try block, so a
        /// rejected form never reaches SQL Server. Inside the try, the statements are separate
        /// ExecuteNonQuery calls with no transaction around them. If a later statement throws, the
        /// message box reports it, but the writes that already ran stay in the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each form control is reduced to the short code stored in the database. Gender is "M"
            // only when rbtnM is checked. Any other state, including no radio button checked,
            // stores "F". The birth-date flag becomes "YES" or "NO".
            check = rbtnM.Checked ? "M" : "F";
            dobtype = checkYES.Checked ? "YES" : "NO";
            // These two flags are read once here. Every discount row inserted further down gets
            // the same Active and TaxActive values, whatever group the row belongs to.
            custactdisc = chkACTIVEDISC.Checked ? "Y" : "N";
                custacttax = chkTAXACTIVE.Checked ? "Y" : "N";

                // An empty box stores "0.00"; otherwise the number is rounded to two places. For
                // example, 12.5 gives "12.50" and 3.456 gives "3.46". The decimal separator
                // follows the current culture. A box holding no number gets the tooltip and the
                // focus, and nothing is saved.
                double num;
                if (!String.IsNullOrEmpty(txtValue.Text.Trim()) && !double.TryParse(txtValue.Text.Trim(), out num))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct Card Value", txtValue);
                    txtValue.Focus();
                    return;
                }
                // The points box follows the same rule as the value box above. It may be empty,
                // but if it holds text, that text must parse as a double. Otherwise nothing is
                // saved.
                if (!String.IsNullOrEmpty(txtPoint.Text.Trim()) && !double.TryParse(txtPoint.Text.Trim(), out num))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct Card Points", txtPoint);
                    txtPoint.Focus();
                    return;
                }
                cardvalue = String.IsNullOrEmpty(txtValue.Text.Trim()) ? "0.00" : Convert.ToDouble(txtValue.Text.Trim()).ToString("0.00");
                cardpoint = String.IsNullOrEmpty(txtPoint.Text.Trim()) ? "0.00" : Convert.ToDouble(txtPoint.Text.Trim()).ToString("0.00");

                remail = new Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
                // The pattern wants two leading digits in the range 01 to 37, followed by a
                // 13-character block. That block is five letters, four digits, one letter, one
                // character from 1-9 or a-z, a literal z or Z, and one letter or digit, so the
                // shortest match is 15 characters. The trailing + lets that block repeat, so 28 or
                // 41 characters can also match.
                rgstin = new Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
            // The mobile pattern is built from mobnolength at run time. If mobnolength is 10, the
            // pattern is ^\d{10}$, so "9876543210" passes. "98765 43210" fails because of the
            // inner space; Trim only removes spaces at the ends.
            rnumber = new Regex(@"^\d{" + mobnolength + "}$");
            // The pin code must be exactly six ASCII or Unicode decimal digits, with nothing else.
            // "560001" passes, while "56000" and "5600 01" fail.
            pincode = new Regex(@"^\d{6}$");


            // The checks run in a fixed order: code, name, pin code, required mobile, mobile
            // format, email, then GSTIN. Only the first failure is reported. The card value and
            // point checks above run before all of these.
            if (String.IsNullOrEmpty(cmbCustCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Customer Code shouldn't empty", cmbCustCode);
                    cmbCustCode.Focus();
                    return;
                }

                if (String.IsNullOrEmpty(txtCName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Customer Name shouldn't empty", txtCName);
                    txtCName.Focus();
                    return;
                }


                // The pin code is optional. An empty box skips the pattern and is saved as an
                // empty string.
                if (!String.IsNullOrEmpty(txtPincode.Text.Trim()) && !pincode.IsMatch(txtPincode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct PinCode", txtPincode);
                    txtPincode.Focus();
                    return;
                }

                // The mobile number is required only when phnoman is exactly the string "True".
                // The comparison is case-sensitive, so any other value leaves an empty mobile box
                // allowed.
                if (phnoman == "True")
                {
                    if (String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Mobile No. shouldn't empty", txtMobileNo);
                        txtMobileNo.Focus();
                        return;
                    }
                }
                
                
                // A filled mobile box must match rnumber whether or not it is required. The
                // tooltip text repeats mobnolength so the expected digit count is shown.
                if (!String.IsNullOrEmpty(txtMobileNo.Text.Trim()) && !rnumber.IsMatch(txtMobileNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Enter " + mobnolength + " digit mobile no.", txtMobileNo);
                    txtMobileNo.Focus();
                    return;
                }

                // Email is optional. An empty box is saved as an empty string and skips the
                // pattern.
                if (!String.IsNullOrEmpty(txtEmailId.Text.Trim()) && !remail.IsMatch(txtEmailId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct Email Id", txtEmailId);
                    txtEmailId.Focus();
                    return;
                }


                // Unlike the checks above, this one has no empty-text guard. The trimmed text is
                // always passed to ValidateGSTIN, so whether an empty GSTIN box is accepted is
                // decided entirely by that method.
                if (!(ValidateGSTIN(txtTIN.Text.Trim())))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Please Enter Correct GSTIN No.", txtTIN);
                txtTIN.Focus();
                return;
            }


         
            // Every database step sits inside this try. SqlException and any other exception each
            // end in a message box, and the finally block closes con even when a step threw with
            // the connection open.
            try
            {
                // This procedure runs before the update or new-customer branch is chosen. It runs
                // even if neither radio button is checked, in which case it is the only statement
                // executed.
                cmd = new SqlCommand("CUSTOMERDEFAULTUPDATE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "DEFAULTUPDATE");
                cmd.Parameters.AddWithValue("@DefaultCust", cmbDEFCUST.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();


                // In update mode, the handler returns at the end of this block. Because of that,
                // the new-customer block below is never reached in the same click, even though it
                // is a separate if.
                if (rbtnCUSTM.Checked == true)
                    {

                        con.Open();
                        bool bl;

                        // A blank identifier skips the lookup entirely. Otherwise the query looks
                        // for the same identifier on any other Cust_Code. Excluding the customer
                        // being edited lets that customer keep their own card number without being
                        // blocked.
                        if (String.IsNullOrEmpty(txtIdentifier.Text.Trim()))
                        {
                            bl = false;
                        }
                        else
                        {
                            string vh = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Code!=@Cust_Code";
                            cmd = new SqlCommand(vh, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        reader = cmd.ExecuteReader();
                            bl = (reader != null && reader.HasRows);
                        }
                        con.Close();

                        //If No. Already Assigned To Another Customer ... Do Not Update Identifier
                        if (bl)
                        {
                            MessageBox.Show("CARD ALREADY ASSIGNED TO ANOTHER USER");
                            txtIdentifier.Focus();
                            return;
                        }

                    // When ucpnt is "N", the update statement leaves the Value, Point and
                    // PreviousPoint columns out, so the stored card balance is kept unchanged. The
                    // else branch writes cardvalue, cardpoint and oldpoint into those columns.
                    if (ucpnt == "N")
                    {
                        string vh = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State, Cust_StateCode=@Cust_StateCode ,Cust_Country=@Cust_Country,Cust_PinCode=@Cust_PinCode,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_DOB=@Cust_DOB,Cust_TINNO=@Cust_TINNO,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_CreditRating=@Cust_CreditRating,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Cust_Image=@Cust_Image,Cust_Credit=@Cust_Credit,Cust_RateCard=@Cust_RateCard,Cust_Like=@Cust_Like,Cust_Dislike=@Cust_Dislike,Vehical_Type=@Vehical_Type,Vehical_No=@Vehical_No,Cust_Company=@Cust_Company,Cust_Designation=@Cust_Designation,Cust_Profession=@Cust_Profession,Cust_Education=@Cust_Education,FamilyMember=@FamilyMember,LifeStyle=@LifeStyle,Personality=@Personality,Cust_PANNo=@Cust_PANNo,Cust_Remark=@Cust_Remark,Cust_Comment=@Cust_Comment,Loyality_Code=@Loyality_Code,Member_Type=@Member_Type,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_StateType=@Cust_StateType,Cust_AADHAR=@Cust_AADHAR,DefCust=@DefCust,DueDays=@DueDays,Cust_SMS=@Cust_SMS,Cust_PMBNo=@Cust_PMBNo,CMID=@CMID where Cust_Code=@Cust_Code";

                        cmd = new SqlCommand(vh, con);
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        // Convert.ToDateTime parses the picker text with the current culture. Text
                        // it cannot parse throws FormatException, which the general catch turns
                        // into a message box. By then the default-customer procedure has already
                        // run.
                        cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Gender", check);
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                        cmd.Parameters.AddWithValue("@Cust_CreditRating", cmbCCRating.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                        cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                        cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                        cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                        cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                        // Due days must be a whole number. An empty or decimal box, such as "" or
                        // "7.5", makes Convert.ToInt32 throw, and the row is not written.
                        cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                        // The two checkbox states go in as booleans, which AddWithValue sends as
                        // SQL bit values.
                        cmd.Parameters.AddWithValue("@Cust_SMS", chkSMS.Checked);
                        cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPRINTMOBNO.Checked);
                        cmd.Parameters.AddWithValue("@CMID", suid);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());

                        // conv_photo is called after the parameters are added and before the
                        // command runs. Any change it makes to cmd is therefore part of this
                        // update.
                        conv_photo();

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }
                    else
                    {

                        // This statement is the same as the one above plus Value, Point and
                        // PreviousPoint. A change to one customer column usually has to be made in
                        // both update texts and in the insert.
                        string vh = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State, Cust_StateCode=@Cust_StateCode ,Cust_Country=@Cust_Country,Cust_PinCode=@Cust_PinCode,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_DOB=@Cust_DOB,Cust_TINNO=@Cust_TINNO,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_CreditRating=@Cust_CreditRating,Cust_InfoDate=@Cust_InfoDate,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Cust_Image=@Cust_Image,Cust_Credit=@Cust_Credit,Cust_RateCard=@Cust_RateCard,Cust_Like=@Cust_Like,Cust_Dislike=@Cust_Dislike,Vehical_Type=@Vehical_Type,Vehical_No=@Vehical_No,Cust_Company=@Cust_Company,Cust_Designation=@Cust_Designation,Cust_Profession=@Cust_Profession,Cust_Education=@Cust_Education,FamilyMember=@FamilyMember,LifeStyle=@LifeStyle,Personality=@Personality,Cust_PANNo=@Cust_PANNo,Cust_Remark=@Cust_Remark,Cust_Comment=@Cust_Comment,Loyality_Code=@Loyality_Code,Member_Type=@Member_Type,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_StateType=@Cust_StateType,Cust_AADHAR=@Cust_AADHAR,Value=@Value,Point=@Point,PreviousPoint=@PreviousPoint,DefCust=@DefCust,DueDays=@DueDays,Cust_SMS=@Cust_SMS,Cust_PMBNo=@Cust_PMBNo,CMID=@CMID where Cust_Code=@Cust_Code";

                        cmd = new SqlCommand(vh, con);
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Gender", check);
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                        cmd.Parameters.AddWithValue("@Cust_CreditRating", cmbCCRating.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                        cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                        cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                        cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                        cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Value", cardvalue);
                        cmd.Parameters.AddWithValue("@Point", cardpoint);
                        // oldpoint is written into PreviousPoint unchanged. This handler does not
                        // compute it.
                        cmd.Parameters.AddWithValue("@PreviousPoint", oldpoint);
                        cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                        cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_SMS", chkSMS.Checked);
                        cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPRINTMOBNO.Checked);
                        cmd.Parameters.AddWithValue("@CMID", suid);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());


                        conv_photo();

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }


                    // SETOPNBAL runs after the customer row is written, in both the update and
                    // insert paths. It runs before any discount or credit rows change.
                    SETOPNBAL();

                    con.Open();
                        // The customer's discount rows for this firm are deleted and rebuilt from
                        // dataGridView2. A row removed from the grid disappears from the table,
                        // and an empty grid leaves the customer with no discount rows.
                        string ma = "delete from APOS_Customer_Disc where Customer_Code=@Customer_Code and Firm=@Firm";
                        cmd = new SqlCommand(ma, con);
                        cmd.Parameters.AddWithValue("Customer_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.ExecuteNonQuery();
                        con.Close();


                        string datefrom, dateto;

                        // Each grid row becomes one insert. The loop opens and closes con for
                        // every row.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            // An empty picker falls back to the date field. Both pickers are read
                            // on every pass, so all rows share the same validity range.
                            if (dateTimePicker6.Text == "")
                            {
                                datefrom = date;
                            }
                            else
                            {
                                datefrom = dateTimePicker6.Text;
                            }

                            if (dateTimePicker7.Text == "")
                            {
                                dateto = date;
                            }
                            else
                            {
                                dateto = dateTimePicker7.Text;
                            }

                            // Blank or null discount cells are stored as "0". For example, a row
                            // holding "", "" and "G01" inserts Discount "0", TaxCode "NT" and
                            // Group_Code "G01".
                            if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != String.Empty)
                        {
                                disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            }
                       else
                       {
                                disc = "0";

                       }


                       // An empty tax-code cell becomes "NT". Any other text in column 1 is stored
                       // exactly as it appears in the cell.
                       if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != String.Empty)
                       {
                           gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                       }
                       else
                       {
                           gtaxcode = "NT";
                       }


                       string vh = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";
                            cmd = new SqlCommand(vh, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            // The group code is taken from the formatted value of column 2. That
                            // is the column the grid reload below binds to GroupCode.
                            cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Discount", disc);
                            cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(datefrom));
                            cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(dateto));
                            // These are the checkbox codes worked out at the top of the handler,
                            // so one Save applies them to every group row.
                            cmd.Parameters.AddWithValue("@Active", custactdisc);
                            cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                            cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                    // Each POS in checkedListBox1 keys its own credit rows, and its check state
                    // is their Status. If checkedListBox1 has no items, no credit rows are
                    // touched.
                    for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            checkpos = true;
                            str = (string)checkedListBox1.Items[i];
                        }
                        else
                        {
                            checkpos = false;
                            str = (string)checkedListBox1.Items[i];
                        }
                        // Every grid line is written once for each POS. With 2 POS items and 3
                        // grid lines, that is 6 lookups and 6 writes.
                        for (int j = 0; j < dataGridView5.Rows.Count; j++)
                        {
                            if (dataGridView5[1, j].Value != null && dataGridView5[1, j].Value.ToString() != String.Empty)
                            {
                                credit = dataGridView5.Rows[j].Cells[1].Value.ToString();
                            }
                            else
                            {
                                credit = "0";
                            }

                            // If neither radio button is checked, type keeps whatever the field
                            // held from an earlier use. If both are checked, "Category" wins
                            // because it is tested last.
                            if (rbtnGrp.Checked == true)
                            {
                                type = "Group";
                            }
                            if (rbtnCat.Checked == true)
                            {
                                type = "Category";
                            }

                            con.Open();

                            // This is insert-or-update keyed on customer, description, type,
                            // firm and POS. A matching row is updated; otherwise one is inserted.
                            // The reader is only used to test for rows.
                            string vh = "select Customer_Code,Description,Type,POS_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and Firm=@Firm and POS_Code=@POS_Code";
                            cmd = new SqlCommand(vh, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Type", type);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@POS_Code", str);

                            SqlDataReader reader = cmd.ExecuteReader();
                            // Only the presence of rows matters here. The connection is closed
                            // right after, before the update or insert runs on the same con.
                            bool hd = (reader != null && reader.HasRows);
                            con.Close();

                            if (hd)
                            {
                                string hq = "update APOS_Customer_Credit set Credit_Limit=@Credit_Limit, Status=@Status where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and Firm=@Firm and POS_Code=@POS_Code";
                                cmd = new SqlCommand(hq, con);
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                // The status is the POS item's check state, so unticking a POS
                                // keeps its rows but stores them with Status false.
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                string hq = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,Status,Firm,POS_Code)values(@Customer_Code,@Type,@Description,@Credit_Limit,@Status,@Firm,@POS_Code)";
                                cmd = new SqlCommand(hq, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }

                    // The success message appears only after every statement has run. It shows
                    // before the group grid reloads and the form resets.
                    MessageBox.Show("Customer Record Updated Successfully");

                    // The discount grid is rebound to the distinct group codes of the firm. Column
                    // 2 is renamed and bound to GroupCode, so each group appears once for the next
                    // entry.
                    string vh1 = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                    da = new SqlDataAdapter(vh1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    dataGridView2.Columns[2].Name = "GroupCode";
                    dataGridView2.Columns[2].DataPropertyName = "GroupCode";
                    dataGridView2.DataSource = dt;


                    // GETRESET runs last so the reload above finishes first. The return keeps the
                    // new-customer block from running.
                    GETRESET();
                    return;

                }
                // New-customer mode. It inserts a row under the code currently in cmbCustCode,
                // after the identifier and limit checks below pass.
                if (rbtnCUSTN.Checked == true)
                    {

                        con.Open();
                        bool bl;

                        // For a new customer, any existing row with the same identifier blocks the
                        // save. There is no code to exclude because this customer does not exist
                        // yet.
                        if (String.IsNullOrEmpty(txtIdentifier.Text.Trim()))
                        {
                            bl = false;
                        }
                        else
                        {
                            string vh = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                            cmd = new SqlCommand(vh, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        reader = cmd.ExecuteReader();
                            bl = (reader != null && reader.HasRows);
                        }
                        con.Close();

                        if (bl)
                        {
                            MessageBox.Show("CARD NO. ALREADY ASSIGNED TO ANOTHER CUSTOMER");
                            txtIdentifier.Focus();
                            return;
                        }


                        // The procedure decides whether another customer may be created. It is
                        // given tn, session and firm and answers through the @TEXTRETURN output
                        // parameter.
                        cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "Customer");
                        cmd.Parameters.AddWithValue("@TN", tn);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // The output parameter is a varchar of up to 45 characters. Its value can
                        // only be read after ExecuteNonQuery has run.
                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Only the exact, case-sensitive text "Allow" lets the insert go ahead. A
                        // DBNull output turns into "" through ToString and falls to the refusal
                        // message.
                        if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                        {
                        // GETCUSTCURRSERIES runs before cmbCustCode.Text is read for @Cust_Code.
                        // Any change it makes to that text is the code that gets inserted.
                        GETCUSTCURRSERIES();
                        string vh = "insert into APOS_Customer(Cust_Code,Cust_Source,Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate,Cust_Image,Cust_CreditRating,Cust_InfoDate,Cust_LoyalityEffDate,Cust_Credit,Cust_RateCard,Cust_Like,Cust_Dislike,Vehical_Type,Vehical_No,Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,FamilyMember,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_Comment,Loyality_Code,POS_Code,Value,Point,Previous_Value,Member_Type,Cust_TINNO,Cust_GRT,Cust_CT,Cust_DOBTYPE,Cust_StateType,Cust_AADHAR,CMID,DefCust,Cust_SMS,Cust_PMBNo,DueDays,Cust_Status)values(@Cust_Code,@Cust_Source,@Title,@Cust_Name,@Cust_Address,@Cust_Locality,@Cust_City,@Cust_State,@Cust_StateCode,@Cust_Country,@Cust_PinCode,@Cust_PhoneNo,@Cust_MobileNo,@Cust_Route,@Cust_EmailId,@Cust_Identifier,@Cust_DOB,@Cust_Gender,@Marital_Status,@Cust_SpouseName,@Cust_SpouseDOB,@Cust_MarriageDate,@Cust_Image,@Cust_CreditRating,@Cust_InfoDate,@Cust_LoyalityEffDate,@Cust_Credit,@Cust_RateCard,@Cust_Like,@Cust_Dislike,@Vehical_Type,@Vehical_No,@Cust_Company,@Cust_Designation,@Cust_Profession,@Cust_Education,@FamilyMember,@LifeStyle,@Personality,@Cust_PANNo,@Cust_Remark,@Cust_Comment,@Loyality_Code,@POS_Code,@Value,@Point,@Previous_Value,@Member_Type,@Cust_TINNO,@Cust_GRT,@Cust_CT,@Cust_DOBTYPE,@Cust_StateType,@Cust_AADHAR,@CMID,@DefCust,@Cust_SMS,@Cust_PMBNo,@DueDays,@Cust_Status)";

                        cmd = new SqlCommand(vh, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PinCode", txtPincode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Route", txtROUTE.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_Gender", check);
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                        cmd.Parameters.AddWithValue("@Cust_CreditRating", cmbCCRating.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));
                        cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                        cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                        cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                        // Only new customers get a POS_Code, taken from cmbPOS. The update
                        // statements never change this column.
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Value", cardvalue);
                        cmd.Parameters.AddWithValue("@Point", cardpoint);
                        // A new customer always starts with Previous_Value "0.00", while Value and
                        // Point take the parsed card boxes.
                        cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                        cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                        cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@CMID", suid);
                        cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                        cmd.Parameters.AddWithValue("@DueDays", Convert.ToInt32(txtDueDays.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_SMS", chkSMS.Checked);
                        cmd.Parameters.AddWithValue("@Cust_PMBNo", chkPRINTMOBNO.Checked);
                        // Every inserted customer starts with the status "Active".
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");

                        // As in the update path, conv_photo runs after the parameters are added
                        // and before the insert runs.
                        conv_photo();

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // SETOPNBAL runs right after the insert, before the optional message and
                        // before the discount and credit rows.
                        SETOPNBAL();




                        // A message is offered only when smscp is "Y", the mobile box is not empty
                        // and the user clicks OK. If sending throws, the catch ends the handler,
                        // and the discount and credit rows for this customer are not written.
                        if (smscp == "Y")
                        {
                            if (!String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                            {
                                if (MessageBox.Show("Do you want to send message ?", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    // defmsgtype picks the sender. The one string tested here
                                    // sends through WHATSAPPAUTOMATION.SendCPSms, and any other
                                    // value goes through SMSCP.SendSms. Both receive the name and
                                    // mobile controls themselves, not their text.
                                    if (defmsgtype.Equals("Whats App Automation"))
                                    {
                                        WHATSAPPAUTOMATION.SendCPSms(txtCName, txtMobileNo, defmsgtype, firm, session);
                                    }
                                    else
                                    {
                                        SMSCP.SendSms(txtCName, txtMobileNo, defmsgtype, firm, session);
                                    }
                                }
                            }
                        }






                        // New customers have no earlier discount rows, so the grid rows are
                        // inserted without a delete first. Otherwise this matches the update path:
                        // "0" for blank discounts and "NT" for blank tax codes.
                        string datefrom, dateto;

                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                       { 

                           if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != String.Empty)
                           {
                               disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                           }
                           else
                           {
                               disc = "0";

                           }

                            // The same fallback as in the update path applies. An empty picker
                            // uses the date field, and both dates are shared by all rows.
                            if (dateTimePicker6.Text == "")
                            {
                                datefrom = date;
                            }
                            else
                            {
                                datefrom = dateTimePicker6.Text;
                            }

                            if (dateTimePicker7.Text == "")
                            {
                                dateto = date;
                            }
                            else
                            {
                                dateto = dateTimePicker7.Text;
                            }


                            if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != String.Empty)
                            {
                                gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                            }
                            else
                            {
                                gtaxcode = "NT";
                            }


                            string vd = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";
                            cmd = new SqlCommand(vd, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Discount", disc);
                            cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(datefrom));
                            cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(dateto));
                            cmd.Parameters.AddWithValue("@Active", custactdisc);
                            cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                            cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // This builds the full set of credit rows: every POS item times every line
                        // in dataGridView5. The item's check state is stored as Status, and blank
                        // credit cells become "0".
                        for (int i = 0; i < checkedListBox1.Items.Count; i++)
                        {
                            if (checkedListBox1.GetItemChecked(i))
                            {
                                checkpos = true;
                                str = (string)checkedListBox1.Items[i];
                            }
                            else
                            {
                                checkpos = false;
                                str = (string)checkedListBox1.Items[i];
                            }
                            for (int j = 0; j < dataGridView5.Rows.Count; j++)
                            {
                                if (dataGridView5[1, j].Value != null && dataGridView5[1, j].Value.ToString() != String.Empty)
                                {
                                    credit = dataGridView5.Rows[j].Cells[1].Value.ToString();
                                }
                                else
                                {
                                    credit = "0";
                                }

                                // As in the update path, type keeps its previous value when
                                // neither button is checked.
                                if (rbtnGrp.Checked == true)
                                {
                                    type = "Group";
                                }
                                if (rbtnCat.Checked == true)
                                {
                                    type = "Category";
                                }

                                // New customers get a plain insert with no existence check, one
                                // row per grid line for each POS in the list, under that POS.
                                string ma = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,Status,Firm,POS_Code)values(@Customer_Code,@Type,@Description,@Credit_Limit,@Status,@Firm,@POS_Code)";
                                cmd = new SqlCommand(ma, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }

                        // This shows only after the insert, any message and all discount and
                        // credit rows have gone through without an exception.
                        MessageBox.Show("Customer Record Saved Successfully");

                        // The discount grid is rebound to the firm's distinct group codes, the
                        // same reload as after an update, ready for the next customer.
                        string vh1 = "select distinct GroupCode from APOS_Group_Master where Firm=@Firm";
                        da = new SqlDataAdapter(vh1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView2.Columns[2].Name = "GroupCode";
                        dataGridView2.Columns[2].DataPropertyName = "GroupCode";
                        dataGridView2.DataSource = dt;

                        GETRESET();
                    }
                        else
                        {
                            // The refusal message includes tn, and no customer row is written. The
                            // identifier check above has already run.
                            MessageBox.Show("You can't create more than " + tn + " Customer...For further please contact to administrator...https://vendor.example...");
                        }

                }

            }
            catch (SqlException exSql)
            {
                // Database errors and all other errors show the same title. The exception message
                // is the only thing that tells them apart.
                MessageBox.Show(exSql.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception exSql)
            {
                MessageBox.Show(exSql.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            finally { con.Close(); }
         
            
        }
    }
}
