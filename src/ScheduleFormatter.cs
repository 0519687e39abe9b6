/*
 * Supplies custom string.Format output. For a Schedule it gives a readable summary (S) or a
 * semicolon-separated line (V). For any other value it gives the ToString text with % removed (P),
 * wrapped as a timestamped error (E) or log entry (L), or unchanged. GetFormat hands back this
 * object as the ICustomFormatter, so each placeholder comes to Format.
 */
using System;
using System.Text;
using System.Globalization;

using Backup.State;

namespace Backup
{
	internal sealed class ScheduleFormatter : IFormatProvider, ICustomFormatter
	{
		#region IFormatProvider Members

		/// <summary>
		/// Returning null for any other type leaves string.Format on its default formatting.
		/// </summary>
		public object GetFormat(Type formatType)
		{
			if (formatType == null)
			{
				return null;
			}

			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		#endregion

		#region ICustomFormatter Members

		/// <summary>
		/// Format letters are compared case-insensitively. A Schedule with an empty or unrecognised
		/// format yields an empty string.
		/// </summary>
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg == null)
			{
				return null;
			}

			var toRet = new StringBuilder();

			if (arg.GetType() == typeof(Schedule))
			{
				var toSched = (Schedule)arg;
				if (string.IsNullOrEmpty(format) != true)
				{
					if (string.Compare(format, "S", true, CultureInfo.InvariantCulture) == 0)
					{
						if (string.IsNullOrEmpty(toSched.TaskName) != true)
						{
							toRet.AppendFormat("Name: {0}", toSched.TaskName).Append(string.Empty.PadRight(10));
						}
						else
						{
							// This renames the caller's schedule object, not just the text.
							toSched.TaskName = "Default";
							toRet.Append("Name: Default").Append(string.Empty.PadRight(10));
						}
						toRet.AppendFormat("Scheduled For: {0}", toSched.StartTime).Append(string.Empty.PadRight(5)).Append(Environment.NewLine);
						// Seconds are dropped; a span of 1.02:30:45 prints 1 Days, 2 Hours, 30
						// Minutes.
						toRet.AppendFormat("Elapsed Time: {0} Days, {1} Hours, {2} Minutes", toSched.SavedTimeSpan.Days, toSched.SavedTimeSpan.Hours, toSched.SavedTimeSpan.Minutes).Append(string.Empty.PadRight(5));
						toRet.AppendFormat("Cycle: {0}", toSched.RepeatType).Append(string.Empty.PadRight(4));
						toRet.AppendFormat("Cycle Repeat Day: {0}", toSched.Day).Append(Environment.NewLine);
						toRet.AppendFormat("Current Status: {0}", toSched.CurrentStatus).Append(string.Empty.PadRight(4));
						return toRet.ToString();
					}
					else
						if (string.Compare(format, "V", true, CultureInfo.InvariantCulture) == 0)
						{
							if (string.IsNullOrEmpty(toSched.TaskName) != true)
							{
								// The name is trimmed, so the line reads
								// name;start;repeat;day;status with no padding around the name.
								toRet.Append(toSched.TaskName.Trim()).Append(';');
							}
							else
							{
								toRet.Append("Default").Append(';');
							}
							toRet.AppendFormat("{0}", toSched.StartTime).Append(';');
							toRet.AppendFormat("{0}", toSched.RepeatType).Append(';');
							toRet.AppendFormat("{0}", toSched.Day).Append(';');
							toRet.AppendFormat("{0}", toSched.CurrentStatus);
							return toRet.ToString();
						}
				}
				else
				{
					return toRet.ToString();
				}
			}
			else
			{
				var toSched = arg.ToString();

				if (string.IsNullOrEmpty(toSched) != true && string.IsNullOrEmpty(format) != true)
				{
					if (string.Compare(format, "P", true, CultureInfo.InvariantCulture) == 0)
					{
						// A value whose text is 45 % returns 45.
						toSched = toSched.Replace("%", string.Empty);
						return toSched.Trim();
					}
					else
					{
						if (string.Compare(format, "E", true, CultureInfo.InvariantCulture) == 0)
						{
							// Only the exact Exception type gets the message-only layout; derived
							// exceptions take the other branch and print their full ToString text.
							if (arg.GetType() == typeof(Exception))
							{
								var toerr = (Exception)arg;
								toRet.Append("ERROR").Append(Environment.NewLine);
								toRet.AppendFormat("Occurence Time: {0}", DateTime.Now).Append(Environment.NewLine);
								toRet.Append("Error Message: ").Append(Environment.NewLine).Append(Environment.NewLine);
								toRet.Append(toerr.Message).Append(Environment.NewLine);
							}
							else
							{
								toRet.Append("ERROR").Append(Environment.NewLine);
								toRet.AppendFormat("Occurence Time: {0}", DateTime.Now).Append(Environment.NewLine);
								toRet.AppendFormat("Error Message: {0}", arg).Append(Environment.NewLine);
							}
						}
						else
						{
							if (string.Compare(format, "L", true, CultureInfo.InvariantCulture) == 0)
							{
								toRet.AppendFormat("Event Occured on: {0}", DateTime.Now).Append(Environment.NewLine);
								toRet.AppendFormat("Message: {0}", toSched).Append(Environment.NewLine);
							}
							else
							{
								// An unrecognised format returns the text unchanged.
								toRet.Append(toSched);
							}
						}
					}
				}
				else
				{
					// Empty text or an empty format also passes the text through.
					toRet.Append(toSched);
				}
			}
			return toRet.ToString();
		}
		#endregion
	}
}
