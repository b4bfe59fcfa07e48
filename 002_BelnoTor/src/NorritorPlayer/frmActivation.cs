/*
 * Lets a user request activation of modules through a checkbox combo. Load opens Firestore and,
 * for users whose Activation is not "Active", adds trial module IDs to the user. It then builds a
 * Status entry from the matching Module document for each Subject the user holds and fills the
 * combo, sorted by ToDate descending, with the user's existing modules and subjects pre-checked.
 * Activate compares the checked modules with the user's MemberManager documents and marks existing
 * records Pending or creates new Pending requests. It then mails the user when modules were
 * refused because a membership document is inactive. The db handle and the shared userObj carry
 * the state between the two handlers.
 */
using AbstractDAL;
using AbstractDAL.License;
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;
using PresentationControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    public class frmActivation : Form
    {
        /// <summary>
        /// Assigned in frmActivation_Load; btnActivate_Click queries through it.
        /// </summary>
        private FirestoreDb db;
        /// <summary>
        /// Backing field for userObj. The caller must set it before showing the form, because Load
        /// reads Activation, Module and Subject from it at once.
        /// </summary>
        private NorritorLogin user;
        /// <summary>
        /// One Status per Module document matched by a subject's _id. Each carries that subject's
        /// ToDate, SubscriptionType and UpdateDate rather than the module's own.
        /// </summary>
        private StatusList AllStatus;
        /// <summary>
        /// Binds Status items to cmbStatusList; btnActivate_Click reads each wrapper's Checked and
        /// Disabled flags.
        /// </summary>
        private ListSelectionWrapper<Status> allModsWrapper;
        private string selectedStatus;
        public NorritorLogin userObj
        {
            get { return user; }
            set { user = value; }
        }
        /// <summary>
        /// The wrapper is built right after InitializeComponent because it needs cmbStatusList to
        /// exist already.
        /// </summary>
        public frmActivation()
        {
            InitializeComponent();
            allModsWrapper = new ListSelectionWrapper<Status>(cmbStatusList);
            CenterToParent();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private async void frmActivation_Load(object sender, EventArgs e)
        {
            db = await DBHandler.FirestoreV2();
            Console.WriteLine("checking mod activ");
            Console.WriteLine(userObj.Activation);
            // When Activation is anything but "Active", every Module document named "Model
            // Presentation Communication" with isOnTrial set adds its Module_ID to userObj.Module.
            if (userObj.Activation != "Active")
            {
                Query tmpRef = db.Collection("Module").WhereEqualTo("ModuleName", "Model Presentation Communication");
                QuerySnapshot tmpSnapshot = await tmpRef.GetSnapshotAsync();
                foreach (DocumentSnapshot documentSnap in tmpSnapshot.Documents)
                {
                    Lecture tmpu = documentSnap.ConvertTo<Lecture>();
                    if (tmpu.isOnTrial)
                    {
                        Console.WriteLine(tmpu.Module_ID);
                        userObj.Module.Add(tmpu.Module_ID);
                    }
                }
            }

            AllStatus = new StatusList();
            foreach (Subject service in userObj.Subject)
            {
                // One query per subject, matching the _id field stored inside Module documents.
                Query moduleRef = db.Collection("Module").WhereEqualTo("_id", service._id);
                QuerySnapshot moduleSnapshot = await moduleRef.GetSnapshotAsync();
                foreach (DocumentSnapshot documentSnap in moduleSnapshot.Documents)
                {
                    Status tmpu = documentSnap.ConvertTo<Status>();
                    tmpu.ToDate = service.ToDate;
                    tmpu.SubscriptionType = service.SubscriptionType;
                    tmpu.UpdateDate = service.UpdateDate;
                    AllStatus.Add(tmpu);
                }
            }
            
            // Any failure while filling or checking the combo is replaced by an exception with a
            // fixed message. Because this is an async void handler, that exception is raised on
            // the UI thread's context rather than returned to a caller.
            try
            {
                InitialiseAllModuleControl();
                PopulateProductServicesStatus();
            }
            catch
            {
                throw new Exception("Module availablity could not be determined"); 
            }             
        }

        /// <summary>
        /// Combines UserModules and Subject and hands them to CheckItems. It must run after
        /// InitialiseAllModuleControl so that the items exist to be checked.
        /// </summary>
        private void PopulateProductServicesStatus()
        {
            List<Subject> subject = new List<Subject>();
            subject.AddRange(userObj.UserModules);
            subject.AddRange(userObj.Subject);
            allModsWrapper.CheckItems(subject);
        }

        /// <summary>
        /// Fills the wrapper from AllStatus and installs a comparer that compares second to first.
        /// This sorts later ToDate values ahead of earlier ones.
        /// </summary>
        private void InitialiseAllModuleControl()
        {
            allModsWrapper.PopulateList(AllStatus, true);
            allModsWrapper.SortFunction = delegate (ObjectSelectionWrapper<Status> first,
                                                    ObjectSelectionWrapper<Status> second)
                                                { return second.Item.ToDate.CompareTo(first.Item.ToDate); };
        }

        /// <summary>
        /// Also wired to btnBuyOnline, which the designer creates hidden and disabled. Mail
        /// templates are read before the loop, and their {0}, {1} and {2} placeholders later
        /// receive first name, email and remarks.
        /// </summary>
        private async void btnActivate_Click(object sender, EventArgs e)
        {
            CollectionReference memRef = db.Collection("MemberManager");
            Query memQRef = memRef.WhereEqualTo("Username", userObj.UserName);
            QuerySnapshot memQSnap = await memQRef.GetSnapshotAsync();
            string mailSub = PayGateway.ReadFromHtml("AwaitingApproval/Subject.txt");
            string mailBody = PayGateway.ReadFromHtml("AwaitingApproval/Body.txt");
            Boolean status = false;
            List<String> mods = new List<String>();
            String remarks = "Request has errors:";

            foreach (DocumentSnapshot document1 in memQSnap.Documents)
            {
                NorritorUserSubscription docUserSub = document1.ConvertTo<NorritorUserSubscription>();
                // The whole module loop repeats for each MemberManager document, so with two
                // documents every checked, enabled module is considered twice.
                foreach (ObjectSelectionWrapper<Status> module in allModsWrapper)
                {
                    if (module.Checked && module.Disabled == false)
                    {
                        // A module is requested only if the user's Subject list lacks it and the
                        // membership document is active. When the document is inactive, the
                        // else-if records the module as refused whether or not the user already
                        // holds it.
                        if (!userObj.Subject.Exists(p => p._id == module.Item.Module_ID) && docUserSub.IsActive)
                        {
                            DocumentReference memRef2;
                            // The document ID is Module_ID followed by MembershipNo, with
                            // "(ACTIVE)" added for Module_Type "Active". For example, module M1
                            // and member 77 give "M177" or "M177(ACTIVE)".
                            if(module.Item.Module_Type == "Active")
                            {
                                memRef2 = memRef.Document(module.Item.Module_ID + userObj.MembershipNo + "(ACTIVE)");
                            }
                            else
                            {
                                memRef2 = memRef.Document(module.Item.Module_ID + userObj.MembershipNo);
                            }
                            
                            List<Subject> temp45 = new List<Subject>();
                            temp45.AddRange(userObj.Subject);
                            temp45.AddRange(userObj.UserModules);

                            // Searches the combined Subject and UserModules list for Module_ID. A
                            // hit updates the existing request, and a miss creates a new one.
                            Subject temp = Subject.Find(temp45,module.Item.Module_ID);
                            if(temp != null)
                            {
                                Dictionary<string, object> data = new Dictionary<string, object>();
                                // An entry belonging to this same subscription keeps its
                                // SubscriptionType; otherwise the request is marked "Upgrade".
                                if(docUserSub.Subscription_ID == temp.Subscription_ID)
                                {
                                    data = new Dictionary<string, object>
                                {
                                    {"Status", "Pending"},
                                    {"SubscriptionType", temp.SubscriptionType},
                                };
                                }
                                else
                                {
                                    data = new Dictionary<string, object>
                                {
                                    {"Status", "Pending"},
                                    {"SubscriptionType", "Upgrade"},
                                };
                                }
                                
                                // UpdateAsync changes only these two fields and fails if the
                                // document does not exist.
                                await memRef2.UpdateAsync(data);
                            }
                            else
                            {
                                // Fields not yet known are written as null, and UpdateDate is
                                // day-month-year text. Total_Price comes from the user's
                                // GrandTotalPrice, while the tax and discount fields come from the
                                // module.
                                Dictionary<string, Object> data = new Dictionary<string, Object>
                                {
                                        {"ToDate", null},
                                        {"FromDate", null},
                                        {"UserID", userObj.MembershipNo},
                                        {"Subscription_ID", null},
                                        {"Username", userObj.UserName},
                                        {"Type", module.Item.Module_Type},
                                        {"Status", "Pending"},
                                        {"ModuleAccess", "Exclusive"},
                                        {"SubscriptionType", "New"},
                                        {"UpdateDate", DateTime.Now.ToString("dd-MM-yyyy")},
                                        {"Price", module.Item.TotalPrice},
                                        {"_id", null},
                                        {"Subscription_Name", null},
                                        {"Plan_Price", null},
                                        {"SubscriptionID", module.Item.Module_ID},
                                        {"Discount", module.Item.Discount},
                                        {"Total_Price", userObj.GrandTotalPrice},
                                        {"Tax_Amount", module.Item.TaxAmt},
                                        {"Tax_Details", module.Item.TotalTaxAmt},
                                        {"SGST", module.Item.SGST},
                                        {"CGST", module.Item.CGST},
                                        {"Method_of_Client", "Player"},
                                        {"Module_Added", module.Item.Module_Name},
                                        {"Module_Lost", null},
                                        {"Module_ID", module.Item.Module_ID},
                                };
                                // SetAsync creates the document, or replaces it entirely if one
                                // with this ID exists.
                                await memRef2.SetAsync(data);
                            }                         
                        }
                        else if(!docUserSub.IsActive)
                        {
                            mods.Add(module.Item.Module_Name);
                            status = true;
                        }
                        
                    }
                }
            }
            // Each refused module adds a line to remarks before the first mail is formatted.
            if(mods.Count > 0)
            {
                foreach(String oldmod in mods)
                {
                    remarks += Environment.NewLine + "-" + oldmod + "not available in current subscription";
                }
                mailBody = String.Format(mailBody, user.FirstName, user.Email, remarks);
                MailHelper.Send(user.Email, null, null, mailSub, mailBody, "activation@mailer.example");
            }
            // status turns true in the same branch that fills mods, so this block runs whenever
            // the one above did. It formats mailBody again with "Trial Request Access" as the
            // third argument.
            if (status)
            {
                mailBody = String.Format(mailBody, user.FirstName, user.Email, "Trial Request Access");
                MailHelper.Send(user.Email, null, null, mailSub, mailBody, "activation@mailer.example");
            }
            // Disposing closes the dialog, which returns control to the form that showed it
            // modally.
            this.Dispose();
        }
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivation));
            this.btnBuyOnline = new System.Windows.Forms.Button();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.cmbStatusList = new PresentationControls.CheckBoxComboBox();
            this.txtScpn = new System.Windows.Forms.TextBox();
            this.txtScpnDetails = new System.Windows.Forms.TextBox();
            this.txtContactPerson = new System.Windows.Forms.TextBox();
            this.txtActiveInAll = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblScpn = new System.Windows.Forms.Label();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.lblActiveInAll = new System.Windows.Forms.Label();
            this.lblActivate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBuyOnline
            // 
            this.btnBuyOnline.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBuyOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuyOnline.Enabled = false;
            this.btnBuyOnline.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnBuyOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuyOnline.ForeColor = System.Drawing.Color.White;
            this.btnBuyOnline.Location = new System.Drawing.Point(0, 557);
            this.btnBuyOnline.Name = "btnBuyOnline";
            this.btnBuyOnline.Size = new System.Drawing.Size(263, 37);
            this.btnBuyOnline.TabIndex = 2;
            this.btnBuyOnline.Text = "Buy Online";
            this.btnBuyOnline.UseVisualStyleBackColor = false;
            this.btnBuyOnline.Visible = false;
            this.btnBuyOnline.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::BelnoTor.Properties.Resources.Minimize;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picClose.Location = new System.Drawing.Point(222, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(40, 40);
            this.picClose.TabIndex = 9;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.SteelBlue;
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.Location = new System.Drawing.Point(1, 521);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(89, 37);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // cmbStatusList
            // 
            this.cmbStatusList.CheckBoxProperties.BackColor = System.Drawing.Color.White;
            this.cmbStatusList.CheckBoxProperties.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.cmbStatusList.CheckBoxProperties.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(127)))), ((int)(((byte)(177)))));
            this.cmbStatusList.CheckBoxProperties.CheckSignStyle = PresentationControls.CheckSignStyles.FilledTick;
            this.cmbStatusList.CheckBoxProperties.SquareSize = 15;
            this.cmbStatusList.DisplayMemberSingleItem = "";
            this.cmbStatusList.DropDownProperties.AutoUpdateHeight = false;
            this.cmbStatusList.DropDownProperties.BackColor = System.Drawing.Color.White;
            this.cmbStatusList.DropDownProperties.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.cmbStatusList.DropDownProperties.CustomItemSize = new System.Drawing.Size(0, 5);
            this.cmbStatusList.DropDownProperties.DefaultText = "";
            this.cmbStatusList.DropDownProperties.DefaultText = "";
            this.cmbStatusList.DropDownProperties.DropDownHeight = 472;
            this.cmbStatusList.DropDownProperties.DropDownStyle = PresentationControls.DropDownStyles.Custom;
            this.cmbStatusList.DropDownProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cmbStatusList.DropDownProperties.SelectCheckBoxOnItemClick = false;
            this.cmbStatusList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatusList.ForeColor = System.Drawing.Color.Black;
            this.cmbStatusList.Location = new System.Drawing.Point(34, 193);
            this.cmbStatusList.Margin = new System.Windows.Forms.Padding(0);
            this.cmbStatusList.Name = "cmbStatusList";
            this.cmbStatusList.Size = new System.Drawing.Size(175, 156);
            this.cmbStatusList.TabIndex = 18;
            this.cmbStatusList.TextBoxProperties.BackColor = System.Drawing.Color.White;
            this.cmbStatusList.TextBoxProperties.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.cmbStatusList.TextBoxProperties.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.cmbStatusList.TextBoxProperties.ButtonSymbol = "";
            this.cmbStatusList.TextBoxProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            // 
            // txtScpn
            // 
            this.txtScpn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScpn.Enabled = false;
            this.txtScpn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScpn.Location = new System.Drawing.Point(36, 48);
            this.txtScpn.Name = "txtScpn";
            this.txtScpn.Size = new System.Drawing.Size(175, 25);
            this.txtScpn.TabIndex = 19;
            // 
            // txtScpnDetails
            // 
            this.txtScpnDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScpnDetails.Enabled = false;
            this.txtScpnDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScpnDetails.Location = new System.Drawing.Point(36, 95);
            this.txtScpnDetails.Name = "txtScpnDetails";
            this.txtScpnDetails.Size = new System.Drawing.Size(175, 25);
            this.txtScpnDetails.TabIndex = 19;
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactPerson.Location = new System.Drawing.Point(33, 143);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.Size = new System.Drawing.Size(180, 29);
            this.txtContactPerson.TabIndex = 19;
            // 
            // txtActiveInAll
            // 
            this.txtActiveInAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtActiveInAll.Enabled = false;
            this.txtActiveInAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActiveInAll.Location = new System.Drawing.Point(36, 488);
            this.txtActiveInAll.Name = "txtActiveInAll";
            this.txtActiveInAll.Size = new System.Drawing.Size(115, 20);
            this.txtActiveInAll.TabIndex = 19;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(33, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(177, 25);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Status List 1, 2 and 3";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblScpn
            // 
            this.lblScpn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScpn.Location = new System.Drawing.Point(36, 27);
            this.lblScpn.Name = "lblScpn";
            this.lblScpn.Size = new System.Drawing.Size(182, 20);
            this.lblScpn.TabIndex = 9;
            this.lblScpn.Text = "SCPN";
            this.lblScpn.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactPerson.Location = new System.Drawing.Point(36, 126);
            this.lblContactPerson.Name = "lblContactPerson";
            this.lblContactPerson.Size = new System.Drawing.Size(164, 17);
            this.lblContactPerson.TabIndex = 9;
            this.lblContactPerson.Text = "Contact Person  FullName";
            this.lblContactPerson.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblActiveInAll
            // 
            this.lblActiveInAll.AutoSize = true;
            this.lblActiveInAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveInAll.Location = new System.Drawing.Point(149, 492);
            this.lblActiveInAll.Name = "lblActiveInAll";
            this.lblActiveInAll.Size = new System.Drawing.Size(60, 13);
            this.lblActiveInAll.TabIndex = 9;
            this.lblActiveInAll.Text = "Active In All";
            this.lblActiveInAll.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblActivate
            // 
            this.lblActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.lblActivate.ForeColor = System.Drawing.Color.Red;
            this.lblActivate.Location = new System.Drawing.Point(167, 491);
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Size = new System.Drawing.Size(42, 13);
            this.lblActivate.TabIndex = 9;
            this.lblActivate.Text = "Activate";
            this.lblActivate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 594);
            this.Controls.Add(this.cmbStatusList);
            this.Controls.Add(this.txtActiveInAll);
            this.Controls.Add(this.txtContactPerson);
            this.Controls.Add(this.lblContactPerson);
            this.Controls.Add(this.txtScpnDetails);
            this.Controls.Add(this.lblScpn);
            this.Controls.Add(this.txtScpn);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnBuyOnline);
            this.Controls.Add(this.lblActiveInAll);
            this.Controls.Add(this.lblActivate);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmActivation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmActivation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtScpn;
        private System.Windows.Forms.TextBox txtScpnDetails;
        private System.Windows.Forms.Label lblScpn;
        private System.Windows.Forms.TextBox txtContactPerson;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.TextBox txtActiveInAll;
        private System.Windows.Forms.Label lblActiveInAll;
        private System.Windows.Forms.Button btnBuyOnline;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblActivate;
        /// <summary>
        /// The combo that allModsWrapper drives; checking by item click is switched off, so only
        /// the box itself toggles.
        /// </summary>
        private PresentationControls.CheckBoxComboBox cmbStatusList;
    }
}
