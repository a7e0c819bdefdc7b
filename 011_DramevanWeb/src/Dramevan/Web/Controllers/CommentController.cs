/*
 * Serves the comment page: the controller keeps the unit of work it is given, and its only action
 * renders the default view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Controllers
{
  public class CommentController : Controller
  {
		IUnitOfWork _unitOfWork;
		
		public CommentController(IUnitOfWork unitOfWork)
		{
			_unitOfWork = unitOfWork;
		}
		
		public ActionResult Index()
		{
			return View();
		}
	}
}
