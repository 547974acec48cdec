/*
 * Generates random sample task records and saves them through a persistence manager. Initialize
 * sets the date pickers and task-type list and fills the in-memory pools of contact names and
 * questions. Clicking insert reads handler IDs from the text box, one per line. For the requested
 * count it then builds a task of the chosen type, a history entry pointing at that task and a
 * handler entry pointing at the history, saving them in that order. The random helpers all draw
 * from one shared Random and read the form's pickers and radio buttons, while a progress bar and
 * label track the loop.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmDataInsertionTool : Form
    {
        #region Properties
        /// <summary>
        /// Pool of contact names read by GetRandomCustomer. Initialize only appends to it and
        /// nothing clears it, so every run of Initialize adds another copy of each name.
        /// </summary>
        private List<string> customerList =new List<string>();
        private List<string> questionList =new List<string>();
        /// <summary>
        /// Handler IDs taken from the text box. Both the task creator and the task handler are
        /// drawn from this list. While it is empty, a click inserts nothing.
        /// </summary>
        private List<string> handlerList =new List<string>();
        /// <summary>
        /// One instance serves every helper, so back-to-back calls draw from a single sequence
        /// instead of from separate time-seeded instances that could repeat values.
        /// </summary>
        private static readonly Random sharedRandom = new Random();
        #endregion

        #region Constructors
        public frmDataInsertionTool()
        {
            // Must run before Initialize, because Initialize writes to the pickers and the combo
            // box that this call creates.
            InitializeComponent();

            // The Load handler calls Initialize again, so the name and question pools end up
            // holding each entry twice. Every entry still has the same chance of being picked.
            Initialize();
        }
        #endregion

        #region Private Function
        /// <summary>
        /// Shows or hides the progress bar and its label together. The click handler shows them
        /// before the loop and hides them once it ends, whether it succeeded or failed.
        /// </summary>
        private void VisibleTaskStatusInfo(bool visible)
        {
            pgbTaskStatusBarData.Visible = visible;
            lblTaskStatusData.Visible = visible;
        }

        private void Initialize()
        {
            dtpTaskStartDate.Value = DateTime.Now;
            // The two Now calls make the end slightly more than seven days after the start, so
            // GetRandomDate sees a whole-day span of 7.
            dtpTaskEndDate.Value = DateTime.Now.AddDays(7);

            cbxTaskType.DataSource = Enum.GetValues(typeof(TaskType));
            // The index is the enum's numeric value of CallbackNote. The click handler casts
            // SelectedIndex back to TaskType the same way, so the two conversions depend on each
            // other.
            cbxTaskType.SelectedIndex = (int)TaskType.CallbackNote;

            #region CustomerList
            customerList.Add("Patty O’Furniture");
            customerList.Add("Olive Yew");
            customerList.Add("Aida Bugg");
            customerList.Add("Maureen Biologist");
            customerList.Add("Teri Dactyl");
            customerList.Add("Peg Legge");
            customerList.Add("Allie Grater");
            customerList.Add("Liz Erd");
            customerList.Add("A.Mused");
            customerList.Add("Constance Noring");
            customerList.Add("Lois Di Nominator");
            customerList.Add("Minnie Van Ryder");
            customerList.Add("Lynn O’Leeum");
            customerList.Add("P.Ann O’Recital");
            customerList.Add("Ray O’Sun");
            customerList.Add("Lee A.Sun");
            customerList.Add("Ray Sin");
            customerList.Add("Isabelle Ringing");
            customerList.Add("Eileen Sideways");
            customerList.Add("Rita Book");
            customerList.Add("Paige Turner");
            customerList.Add("Rhoda Report");
            customerList.Add("Augusta Wind");
            customerList.Add("Chris Anthemum");
            customerList.Add("Anne Teak");
            customerList.Add("U.R.Nice");
            customerList.Add("Anita Bath");
            customerList.Add("Harriet Upp");
            customerList.Add("I.M.Tired");
            customerList.Add("I.Missy Ewe");
            customerList.Add("Ivana B.Withew");
            customerList.Add("Anita Letterback");
            customerList.Add("Hope Furaletter");
            customerList.Add("B.Homesoon");
            customerList.Add("Bea Mine");
            customerList.Add("Bess Twishes");
            customerList.Add("C.Yasoon");
            customerList.Add("Audie Yose");
            customerList.Add("Dee End");
            customerList.Add("Amanda Hug");
            customerList.Add("Ben Dover");
            customerList.Add("Eileen Dover");
            customerList.Add("Willie Makit");
            customerList.Add("Willie Findit");
            customerList.Add("Skye Blue");
            customerList.Add("Staum Clowd");
            customerList.Add("Addie Minstra");
            customerList.Add("Anne Ortha");
            customerList.Add("Dave Allippa");
            customerList.Add("Dee Zynah");
            customerList.Add("Hugh Mannerizorsa");
            customerList.Add("Loco Lyzayta");
            customerList.Add("Manny Jah");
            customerList.Add("Mark Ateer");
            customerList.Add("Reeve Ewer");
            customerList.Add("Tex Ryta");
            customerList.Add("Theresa Green");
            customerList.Add("Barry Kade");
            customerList.Add("Stan Dupp");
            customerList.Add("Neil Down");
            customerList.Add("Con Trariweis");
            customerList.Add("Don Messwidme");
            customerList.Add("Al Annon");
            customerList.Add("Anna Domino");
            customerList.Add("Clyde Stale");
            customerList.Add("Anna Logwatch");
            customerList.Add("Anna Littlical");
            customerList.Add("Norma Leigh Absent");
            customerList.Add("Sly Meebuggah");
            customerList.Add("Saul Goodmate");
            customerList.Add("Faye Clether");
            customerList.Add("Sarah Moanees");
            #endregion

            #region QuestionList
            questionList.Add("How long have you been using the product?");
            questionList.Add("Which alternatives did you consider before purchasing the product ?");
            questionList.Add("How often do you use the product or service?");
            questionList.Add("Does the product help you achieve your goals?");
            questionList.Add("What is your favorite tool or portion of the product or service?");
            questionList.Add("What would you improve if you could?");
            questionList.Add("Which product features do you consider the most valuable?");
            questionList.Add("Which product feature do you use most often in your day-to - day ?");
            questionList.Add("What points of friction have you encountered while using the product?");
            questionList.Add("If there was one new feature you could suggest, what would it be and why?");
            questionList.Add("How old are you ?");
            questionList.Add("Where are you located ?");
            questionList.Add("If applicable, what gender do you identify as?");
            questionList.Add("What is your employment status ?");
            questionList.Add("What is your marital status and do you have children ?");
            questionList.Add("What is your level of education?");
            questionList.Add("What is your approximate annual household income?");
            questionList.Add("Where do you work and what’s your job title?");
            questionList.Add("What industry are you in?");
            questionList.Add("May we contact you to follow up on these responses?");
            questionList.Add("In the future, would you be willing to take this survey again?");
            questionList.Add("If we were to update(insert product feature here), could we reach back out to talk about these changes?");
            questionList.Add("Can we connect you with a customer success manager via chat?");
            questionList.Add("Would you be open to discussing upgrade options for your product?");
            questionList.Add("Can we send you a list of useful resources for getting the most out of your product ?");
            questionList.Add("In your own words, describe how you feel about(insert company name or product here");
            questionList.Add("How can we improve your experience with the company?");
            questionList.Add("What's working for you and why?");
            questionList.Add("What can our employees do better?");
            questionList.Add("How can our employees better support your business’s / your goals?");
            questionList.Add("How can we improve your experience with the website or the in-store location?");
            questionList.Add("Why did you choose our product over a competitor’s?");
            questionList.Add("What would be one word you’d use to describe us and why?");
            questionList.Add("Do you have any additional comments or feedback for us ?");
            #endregion
        }
        #endregion

        #region Events
        /// <summary>
        /// One PersistenceManager and one CDR manager serve the whole batch. An exception at any
        /// step stops the loop there, and this method does not undo rows saved before the failure.
        /// </summary>
        private void btnInsertTask_Click(object sender, EventArgs e)
        {
            try
            {
                using (var persistanceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistanceManager.CdrPersistenceManager())
                    {
                        if (txbHandlerList.Text.Length > 0)
                        {
                            // Empty entries from blank lines or a trailing newline are dropped.
                            // When the box is empty, the list from the previous click is kept.
                            handlerList = txbHandlerList.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        }

                        // Both values are chosen once per click, so every task in a batch shares
                        // one creator and one created date. The call window below is drawn
                        // separately for each task.
                        string userId = GetRandomUserId();
                        DateTime dateRecorded = GetRandomDate();

                        // An empty userId means the handler list is empty. In that case no task is
                        // built and no message appears; only the final hide step runs.
                        if (!String.IsNullOrEmpty(userId))
                        {
                            VisibleTaskStatusInfo(true);
                            // The designer leaves the numeric box at its default range of 0 to
                            // 100, preset to 10. With 0 the loop is skipped, but the success
                            // message still appears.
                            pgbTaskStatusBarData.Maximum = (int)nudTotalTask.Value;

                            for (int i = 1; i <= nudTotalTask.Value; i++)
                            {
                                // The value is set before the task is saved, so the label reads "1
                                // out of 10" while the first task is being built. DoEvents lets
                                // the form repaint during the loop.
                                pgbTaskStatusBarData.Value = i;
                                lblTaskStatusData.Text = String.Format("{0} out of {1}", pgbTaskStatusBarData.Value, pgbTaskStatusBarData.Maximum);
                                Application.DoEvents();

                                // Every case branch replaces this object. Only the default branch
                                // keeps a plain Task, and it leaves TaskType unset.
                                var task = new Task();

                                switch ((TaskType)cbxTaskType.SelectedIndex)
                                {
                                    case TaskType.Appointment:
                                        task = new Appointment()
                                        {
                                            TaskType = TaskType.Appointment,
                                        };
                                        break;
                                    case TaskType.CallbackNote:
                                        task = new CallbackNote()
                                        {
                                            TaskType = TaskType.CallbackNote,
                                        };
                                        break;
                                    case TaskType.Assignment:
                                        task = new Assignment()
                                        {
                                            TaskType = TaskType.Assignment,
                                        };
                                        break;
                                    case TaskType.ReportImprovement:
                                        task = new ReportImprovement()
                                        {
                                            TaskType = TaskType.ReportImprovement,
                                        };
                                        break;
                                    case TaskType.InformationRequest:
                                        task = new InformationRequest()
                                        {
                                            TaskType = TaskType.InformationRequest,
                                        };
                                        break;
                                    default:
                                        task = new Task();
                                        break;
                                }

                                // A GUID with its hyphens removed, which gives 32 hex characters.
                                task.Id = System.Guid.NewGuid().ToString().Replace("-", "");
                                task.Priority = GetPriority();

                                task.CurrentStatus = TaskStatus.Unhandled;
                                task.MainEntityType = MainEntityType.Task;
                                task.ContactPerson = GetRandomCustomer();
                                task.CustomerQuestion = GetRandomQuestioin();
                                task.ContactPhoneNumber = GetRandomPhoneNumber();
                                task.CreatedDate = dateRecorded;
                                task.CreatedById = userId;
                                // Each task draws its own start date; the end is always 30 minutes
                                // later. For example, a start at day offset 3, 10:15 gives an end
                                // at 10:45 the same day.
                                task.CallBetweenStartDate = GetRandomDate();
                                task.CallBetweenEndDate = task.CallBetweenStartDate.Value.AddMinutes(30);

                                // The related rows are built and saved separately below rather
                                // than attached to the task.
                                task.TaskHistoryList = null;
                                task.MeetingRoomList = null;
                                task.RelatedEntityList = null;
                                cdrPersistenceManager.Save(task);

                                var taskHistory = new TaskHistory();
                                // The history is linked through the task Id assigned above and is
                                // given the same recorded date as the task's created date.
                                taskHistory.TaskId = task.Id;
                                taskHistory.Status = TaskStatus.Unhandled;
                                taskHistory.DateRecorded = dateRecorded;
                                taskHistory.CreatedById = userId;
                                taskHistory.TaskHandlerList = null;
                                cdrPersistenceManager.Save(taskHistory);

                                var taskHandler = new TaskHandler();
                                // This method never assigns taskHistory.Id. It is read only after
                                // the history is saved, so the handler gets whatever Id the object
                                // holds at that point.
                                taskHandler.TaskHistoryId = taskHistory.Id;
                                taskHandler.HandlerType = GetHandlerType();
                                // Drawn on its own, apart from the creator, so the handler may or
                                // may not match the creator.
                                taskHandler.HandlerId = GetRandomUserId();

                                cdrPersistenceManager.Save(taskHandler);
                                Application.DoEvents();
                            }
                            
                            // Shown once, after the whole batch.
                            MessageBox.Show("Inserted task successfully!", "Data Insertion Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // By the time this runs, the using blocks have already disposed both managers.
                MessageBox.Show(exp.Message, "Data Insertion Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after a finished batch and after a caught error alike.
            VisibleTaskStatusInfo(false);
        }

        /// <summary>
        /// The three radio buttons share panel2, so at most one is checked. The designer checks
        /// Employee, and None is returned only if none is checked.
        /// </summary>
        private TaskHandlerType GetHandlerType()
        {
            TaskHandlerType type = TaskHandlerType.None;
            if (rbtEmployee.Checked)
            {
                type = TaskHandlerType.Employee;
            }
            else if (rbtDepartment.Checked)
            {
                type = TaskHandlerType.Department;
            }
            else if (rbtMailbox.Checked)
            {
                type = TaskHandlerType.Mailbox;
            }
            return type;
        }

        private DateTime GetRandomDate()
        {
            Random random = sharedRandom;

            // Days drops the fractional part, so a span of 7 gives offsets 0 to 6 and a span under
            // one day gives 0. If the end is before the start, the negative count makes Next
            // throw; the click handler then catches it before anything is saved.
            int totalDays = (dtpTaskEndDate.Value - dtpTaskStartDate.Value).Days;
            // The result keeps the time of day from the start picker.
            DateTime randomDate = dtpTaskStartDate.Value.AddDays(random.Next(totalDays));

            return randomDate;
        }

        private string GetRandomPhoneNumber()
        {
            Random random = sharedRandom;
            // The upper bound is exclusive, so the result is a nine-digit string from 111111111 to
            // 987654320.
            return random.Next(111111111, 987654321).ToString();
        }

        private string GetRandomQuestioin()
        {
            Random random = sharedRandom;
            // Next(0, Count) yields a valid index into the list, which Initialize has already
            // filled.
            return questionList[random.Next(0, questionList.Count)];
        }

        private string GetRandomCustomer()
        {
            Random random = sharedRandom;
            return customerList[random.Next(0, customerList.Count)];
        }

        /// <summary>
        /// Returns an empty string rather than throwing when no handler IDs are loaded. The click
        /// handler uses that empty result as its signal to skip the batch.
        /// </summary>
        private string GetRandomUserId()
        {
            if (handlerList.Any())
            {
                Random random = sharedRandom;
                return handlerList[random.Next(0, handlerList.Count)];
            }
            else
            {
                return string.Empty;
            }
        }

        private int GetPriority()
        {
            // High maps to 3, Medium to 2 and Low to 1. The value 0 remains only if no button in
            // panel1 is checked; the designer checks Medium.
            int priority = 0;
            if(rbtHigh.Checked)
            {
                priority = 3;
            }
            else if(rbtMeduim.Checked)
            {
                priority = 2;
            }
            else if(rbtLow.Checked)
            {
                priority = 1;
            }

            return priority;
        }

        private void frmDataInsertionTool_Load(object sender, EventArgs e)
        {
            // This is the second call to Initialize after the one in the constructor. It resets
            // both date pickers to the current time again.
            Initialize();
        }
        #endregion
    }
}
