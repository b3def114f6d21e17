/*
 * Lists the application-level commands a main view carries out: exit, show info and load the
 * default screen.
 */
namespace WettbewerbPortable.Core.Views
{
	public interface IViewMain
	{
		void AnwendungBeenden();
		void AnwendungsinformationenAnzeigen();
		void StandardAnsichtLaden();
	}
}
