using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore;
using StandIn.MSProject;
using StandIn.PortfolioServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSProjectJobs.Tests
{
	/// <summary>
	/// A user's desk: the stand-in server on a free loopback port, and the stand-in MS Project with the
	/// add-in loaded through its connect class, on one STA thread. Modal dialogs are answered, in order,
	/// by the steps given to Run, from a timer that ticks inside their message loops.
	/// </summary>
	internal sealed class Desk : IDisposable
	{
		public static readonly string SampleData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-data.json");

		private readonly List<Step> _steps = new List<Step>();
		private readonly List<string> _failures = new List<string>();
		private readonly HashSet<Form> _handled = new HashSet<Form>();
		private int _next;
		private DateTime _waitingSince = DateTime.MaxValue;

		public Desk(bool basicAuth = false, string version = "14.0")
		{
			Server = new Server(SampleData, Server.FreePort(), basicAuth);
			Server.Start();
			Version = version;

			// A user who never typed a server address: no recently used servers.
			Brametix.Shared.AddIns.Properties.Settings.Default.MostRecentlyUsedServerUrls = string.Empty;
		}

		public Server Server { get; private set; }

		public PortfolioService Service { get { return Server.Service; } }

		public string Version { get; private set; }

		public ProjectApplication App { get; private set; }

		public MainForm Form { get; private set; }

		public Plan Plan { get { return App.ActivePlan; } }

		/// <summary>
		/// Writes a plan linked as the web application links one: the sample plan's rows (or none), its
		/// links set to this server, the deliverable and activity, and the refresh-on-open mode.
		/// </summary>
		public string LinkedPlan(int deliverableID, int activityID, string refreshOnOpen = "NEVER", bool rows = true, string server = null)
		{
			XElement plan = rows ? XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-plan.mpp")) : new XElement("plan");
			Property(plan, "ELVABEX_SYS_Server", server ?? Server.Url);
			Property(plan, "ELVABEX_SYS_ProjectID", 100);
			Property(plan, "ELVABEX_SYS_DeliverableID", deliverableID);
			Property(plan, "ELVABEX_SYS_ActivityID", activityID);
			Property(plan, "ELVABEX_SYS_RefreshPlanOnOpen", refreshOnOpen);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Plan.mpp");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			plan.Save(file);
			return file;
		}

		private static void Property(XElement plan, string name, object value)
		{
			plan.Elements("property").Where(p => (string)p.Attribute("name") == name).Remove();
			plan.AddFirst(new XElement("property", new XAttribute("name", name), new XAttribute("type", value is int ? "msoPropertyTypeNumber" : "msoPropertyTypeString"), value));
		}

		/// <summary>Starts MS Project with the add-in, opens the plan file (if any), then runs the user's work.</summary>
		public void Run(string planFile, Action<Desk> work, params Step[] dialogs)
		{
			_steps.AddRange(dialogs);
			Exception error = null;
			Connect connect = null;
			Thread thread = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) => Answer();
				timer.Start();
				try
				{
					App = new ProjectApplication(Version);
					Form = new MainForm(App);
					Form.Show();
					connect = StandIn.MSProject.Program.Start(App, Form);
					if (planFile != null)
					{
						StandIn.MSProject.Program.OpenInPlaceOfBlank(App, Form, planFile);
					}

					Application.DoEvents();
					work(this);
					Application.DoEvents();
				}
				catch (Exception ex)
				{
					error = ex;
				}
				finally
				{
					// Project closes its plans and unloads the add-in when it shuts down.
					Form.Close();
					if (connect != null)
					{
						StandIn.MSProject.Program.Stop(connect);
					}

					timer.Stop();
					Form.Dispose();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			if (!thread.Join(TimeSpan.FromSeconds(120)))
			{
				thread.Abort();
				_failures.Add("timed out");
			}

			Assert.True(_failures.Count == 0, string.Join(Environment.NewLine, _failures));
			if (error != null)
			{
				throw new Exception("The work failed: " + error, error);
			}

			Assert.True(_next == _steps.Count, "Dialogs never shown: " + string.Join(", ", _steps.Skip(_next).Select(s => s.Name)));
		}

		/// <summary>Clicks one of the add-in's ribbon buttons (or, on version 12, its menu item) as the user does.</summary>
		public void Click(string id)
		{
			if (Form.Ribbon != null)
			{
				((ToolStripButton)Form.RibbonBar.Items[id]).PerformClick();
			}
			else
			{
				FindMenu(Form.Menu.Items, id).PerformClick();
			}

			Application.DoEvents();
		}

		private static ToolStripMenuItem FindMenu(ToolStripItemCollection items, string tag)
		{
			foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
			{
				item.ShowDropDown();
				ToolStripMenuItem found = (string)item.Tag == tag ? item : FindMenu(item.DropDownItems, tag);
				item.HideDropDown();
				if (found != null)
				{
					return found;
				}
			}

			return null;
		}

		/// <summary>Answers the top dialog with the next step; a dialog no step expects fails the test and is closed.</summary>
		private void Answer()
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && !f.IsDisposed);
			if (top == null)
			{
				_waitingSince = DateTime.MaxValue;
				return;
			}

			if (_failures.Count > 0)
			{
				// Something went wrong: close the dialogs so the work can end.
				top.Close();
				return;
			}

			if (_handled.Contains(top) && !(_next < _steps.Count && _steps[_next].Again && _steps[_next].Matches(top)))
			{
				// Handed to a step already: the step is still at work in it.
				_waitingSince = DateTime.MaxValue;
				return;
			}

			if (_next < _steps.Count && _steps[_next].Matches(top))
			{
				Step step = _steps[_next++];
				_handled.Add(top);
				_waitingSince = DateTime.MaxValue;

				// Posted, not run in the tick: Mono's timer does not tick again while its handler runs,
				// and the step's clicks may open the next dialog.
				top.BeginInvoke((Action)(() =>
				{
					try
					{
						step.Act(top);
					}
					catch (Exception ex)
					{
						_failures.Add(step.Name + ": " + ex);
						top.Close();
					}
				}));
				return;
			}

			if (_waitingSince == DateTime.MaxValue)
			{
				_waitingSince = DateTime.Now;
			}
			else if (DateTime.Now - _waitingSince > TimeSpan.FromSeconds(5))
			{
				_failures.Add("Unexpected dialog " + Describe(top) + (_next < _steps.Count ? " (expected " + _steps[_next].Name + ")" : string.Empty));
				_waitingSince = DateTime.MaxValue;
				top.Close();
			}
		}

		/// <summary>A text of the add-in's resources, up to its first placeholder.</summary>
		public static string Text(string name)
		{
			string text = new System.Resources.ResourceManager("Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources", typeof(Connect).Assembly).GetString(name);
			return text.Split('{')[0];
		}

		public static string MessageOf(Form form)
		{
			FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return field == null ? null : (string)field.GetValue(form);
		}

		private static string Describe(Form form)
		{
			return form.GetType().Name + " '" + form.Text + "' " + MessageOf(form);
		}

		public void Dispose()
		{
			Server.Dispose();
		}
	}

	/// <summary>One expected dialog: how to know it, and what the user does in it.</summary>
	internal sealed class Step
	{
		public string Name;
		public bool Again;
		public Func<Form, bool> Matches;
		public Action<Form> Act;

		/// <summary>A dialog of the named form class; the action works its controls.</summary>
		public static Step Dialog(string formClass, Action<Form> act)
		{
			return new Step { Name = formClass, Matches = f => f.GetType().Name == formClass, Act = act };
		}

		/// <summary>A dialog an earlier step worked in, once more (after the message it showed, say).</summary>
		public static Step DialogAgain(string formClass, Action<Form> act)
		{
			Step step = Dialog(formClass, act);
			step.Again = true;
			return step;
		}

		/// <summary>A message box whose text contains the given text; the user clicks the button.</summary>
		public static Step Message(string text, string button = "OK", Action<string> check = null)
		{
			return new Step
			{
				Name = "message '" + text + "'",
				Matches = f => Desk.MessageOf(f) != null && Desk.MessageOf(f).Contains(text),
				Act = f =>
				{
					check?.Invoke(Desk.MessageOf(f));
					Click(f, button);
				},
			};
		}

		/// <summary>The sign-in prompt; null user name cancels it.</summary>
		public static Step SignIn(string user, string password)
		{
			return Dialog("AuthenticationPrompt", f =>
			{
				if (user == null)
				{
					Click(f, "CancelXButton");
					return;
				}

				Control<TextBox>(f, "UsernameTextBox").Text = user;
				Control<TextBox>(f, "PasswordTextBox").Text = password;
				Click(f, "OKButton");
			});
		}

		public static T Control<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		public static void DoubleClick(Control control)
		{
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Clicks a button by its control name or, in a message box, by its text.</summary>
		public static void Click(Form form, string button)
		{
			Button target = form.Controls.Find(button, true).OfType<Button>().FirstOrDefault()
				?? form.Controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == button);
			target.PerformClick();
		}
	}
}
