/*
 * Adds a ChartControl helper that copies the palette names from the control's palette repository
 * into a new list.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraCharts;

namespace DallaNex.Client.Common.Extensions {
    public static class ChartControlExtension {
        public static IList<string> GetPaletteNames(this ChartControl control) {
            return control.PaletteRepository.PaletteNames.ToList();
        }
    }
}
