using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrateDor.Data.AllDbClient;
using Xunit;
using Xunit.Abstractions;

// AllDbControl.DBType is process-wide, so the tests run one at a time, and the agreement test
// runs first, while the dialog still shows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("AllDbClient.Tests.AgreementFirst", "AllDbClient.Tests")]

namespace AllDbClient.Tests
{
	internal static class Engine
	{
		/// <summary>
		/// Sets the engine as a program does, answering the agreement dialog, if it shows, with
		/// the named button as a user would click it.
		/// </summary>
		public static void Choose(DatabaseType type, string answer = "Yes")
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				Button button = Application.OpenForms.Cast<Form>().SelectMany(Buttons).FirstOrDefault(b => b.Text == answer);
				if (button != null)
				{
					timer.Stop();
					button.PerformClick();
				}
			};
			timer.Start();
			try
			{
				AllDbControl.DBType = type;
			}
			finally
			{
				timer.Dispose();
			}
		}

		private static IEnumerable<Button> Buttons(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => (c is Button ? new[] { (Button)c } : new Button[0]).Concat(Buttons(c)));
		}
	}

	public sealed class AgreementFirst : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(c => c.DisplayName.EndsWith("." + nameof(AgreementTests)) ? 0 : 1);
		}
	}
}
