/*
 * Creates the program's handler objects in dependency order and holds a static demo flag, which
 * the constructor sets and Demomode reads or writes.
 */
namespace BradaBex
{
	public class Program_Core
	{
		public BradaBex.db_functions.pmc_db_functions s_dbfDataBaseHandler;
		public BradaBex.export_functions.pmc_export_functions s_efExportHandler;
		public BradaBex.gui_functions.pmc_gui_progressbar s_pbProgressBarState;
		public BradaBex.graph_functions.pmc_graph_functions s_gfGraphFunctions;
		public BradaBex.driver_functions.pmc_driver_wrapper s_dwInverterDriver;

		/// <summary>
		/// Static, so each new Program_Core overwrites the value that every caller of Demomode
		/// sees.
		/// </summary>
		private static bool s_bDebug;

		public Program_Core(bool i_bDebug)
		{
			s_bDebug = i_bDebug;
			// The driver wrapper comes first because the database handler and graph functions take
			// it, and the database handler must exist before the graph, progress bar and export
			// objects that receive it.
			s_dwInverterDriver = new BradaBex.driver_functions.pmc_driver_wrapper();
			s_dbfDataBaseHandler = new BradaBex.db_functions.pmc_db_functions(s_dwInverterDriver);
			s_gfGraphFunctions = new BradaBex.graph_functions.pmc_graph_functions(s_dbfDataBaseHandler, s_dwInverterDriver);
			s_pbProgressBarState = new BradaBex.gui_functions.pmc_gui_progressbar(s_dbfDataBaseHandler);
			s_efExportHandler = new BradaBex.export_functions.pmc_export_functions(s_dbfDataBaseHandler, s_pbProgressBarState);
		}

		public static bool Demomode
		{
			get { return s_bDebug; }
			set { s_bDebug = value; }
		}
	}
}
