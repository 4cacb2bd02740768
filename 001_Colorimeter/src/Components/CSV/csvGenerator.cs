/*
 * Builds the text of a CSV export for one sequence: a heading row of localized column names, then
 * one row per reading with x, transmittance, absorbance, label and colour name. Fields are joined
 * by the caller's separator, and AppendLine ends each row. Timed sequences head the first column
 * with the localized word for seconds and write X unchanged. Other sequences head it with the
 * sequence's own x-axis name and format X by the sequence's x-axis type.
 */
using System;
using System.Text;
using Colorimeter.Components.Localization;

namespace Colorimeter.Components.CSV {
    public class csvGenerator {
        /// <summary>
        /// Returns the whole file as one string; nothing is written to disk here.
        /// </summary>
        public static String GenerateCSV(Sequence s, String separator) {
            StringBuilder csvString = new StringBuilder();
            if (s.Type == SequenceType.TIMED) {
                csvString.Append(Localization.Localization.GetString("Seconds"));
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Transmittance"));
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Absorbance"));
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Label"));
                csvString.Append(separator);
                csvString.AppendLine(Localization.Localization.GetString("Colour"));
                foreach (Reading r in s.Readings) {
                    csvString.Append(r.X.ToString());
                    csvString.Append(separator);
                    // Numbers use ToString under the thread's current culture, which the GetString
                    // calls for the headings have just set from the stored culture setting, so the
                    // decimal mark follows that setting.
                    csvString.Append(r.Transmittance.ToString());
                    csvString.Append(separator);
                    csvString.Append(r.Absorbance.ToString());
                    csvString.Append(separator);
                    // The label is wrapped in double quotes with each inner quote doubled, so a
                    // label She said "go" becomes "She said ""go""" and stays one field even if it
                    // holds the separator.
                    csvString.Append("\"" + r.Label.ToString().Replace("\"", "\"\"") + "\"");
                    csvString.Append(separator);
                    csvString.AppendLine("\"" + r.ColourString + "\"");
                }
            }
            else {
              
                // Headings
                csvString.Append(s.XAxisName);
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Transmittance"));
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Absorbance"));
                csvString.Append(separator);
                csvString.Append(Localization.Localization.GetString("Label"));
                csvString.Append(separator);
                csvString.AppendLine(Localization.Localization.GetString("Colour"));
                // Body
                foreach (Reading r in s.Readings) {
                  switch(s.XAxisType)
                  {
                    case ReadingType.NUMERIC:
                      csvString.Append(r.X.ToString());
                      break;
                    case ReadingType.DATETIME:
                      // DATETIME text is parsed with Convert.ToDateTime under the current culture
                      // and rewritten as fourteen zero-padded digits (year, month, day, hour,
                      // minute, second, no separators), so the column sorts as text in time order.
                      csvString.Append(Convert.ToDateTime(r.X.ToString()).ToString("yyyyMMddHHmmss"));
                      break;
                    case ReadingType.LABEL:
                      // LABEL x values get the same quote doubling as the label column.
                      csvString.Append("\"" + r.X.ToString().Replace("\"", "\"\"") + "\"");
                      break;
                  }
                  csvString.Append(separator);
                  csvString.Append(r.Transmittance.ToString());
                  csvString.Append(separator);
                  csvString.Append(r.Absorbance.ToString());
                  csvString.Append(separator);
                  csvString.Append("\"" + r.Label.ToString().Replace("\"", "\"\"") + "\"");
                  csvString.Append(separator);
                  csvString.AppendLine("\"" + r.ColourString + "\"");
                }
            }
            return csvString.ToString();
        }
    }
}
