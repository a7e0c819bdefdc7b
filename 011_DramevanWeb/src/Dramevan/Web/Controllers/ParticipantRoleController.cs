/*
 * Lists participant roles by reading them through the injected unit of work and passing the result
 * to the default view as its model.
 */
namespace Dramevan.Web.Controllers
{
	#region using

	using System;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;

	using Dramevan.Repositories.Interfaces;

	using Elmah;

	#endregion

	public class ParticipantRoleController : Controller
	{
		#region constructors

		public ParticipantRoleController(IUnitOfWork unitOfWork)
		{
			_unitOfWork = unitOfWork;
		}

		#endregion

		#region private fields

		private IUnitOfWork _unitOfWork;

		#endregion

		#region public methods

		public ActionResult Index()
		{
			return this.View(_unitOfWork.ParticipantRole.Get());
		}

		#endregion
	}
}
