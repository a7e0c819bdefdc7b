/*
 * Backs a dialog for choosing which course users are selected. The list shows CourseUser rows, and
 * a row is ticked when its id matches one in the current selection. That list is built either by
 * the first constructor from a given list of available users, or by GetAvailableUsers from a web
 * request that uses the service, URL and selection stored by the second constructor. ShowDialog
 * stores a callback and opens the dialog. UpdateCourseUsers turns the ticked rows back into
 * SimulationCourseUser objects and hands them to that callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using Dramevan.Shared;
using Dramevan.Web;
using Dramevan.Web.JsonModel;
using Caliburn.Micro;
using UnifiedTools_CS;

namespace PrivoVio.ViewModels
{
    [Export(typeof(EcoHubSelectedUsersDialogViewModel))]
    public class EcoHubSelectedUsersDialogViewModel : Conductor<IScreen>.Collection.OneActive, INotifyPropertyChanged
    {
        private Action<List<SimulationCourseUser>> _updateSelectedUsers;
        private readonly IDramevanService _service;
        private readonly string _usersUrl;
        private List<SimulationCourseUser> _selectedUsers;
        private ObservableCollection<CourseUser> _courseUsers;

        #region Constructors

        [ImportingConstructor]
        public EcoHubSelectedUsersDialogViewModel(List<SimulationCourseUser> selectedUsers, List<SimulationCourseUser> availableUsers)
        {
            CourseUsers = new ObservableCollection<CourseUser>();
            foreach (SimulationCourseUser u in availableUsers)
            {
                CourseUser user = new CourseUser { Name = u.name, Id = u.id, IsSelected = false };
                // A row starts ticked when any entry in selectedUsers has the same id; the scan
                // stops at the first match, so duplicates in selectedUsers change nothing.
                foreach (SimulationCourseUser s in selectedUsers)
                {
                    if (s.id == user.Id)
                    {
                        user.IsSelected = true;
                        break;
                    }
                }
                CourseUsers.Add(user);
            }
        }

        [ImportingConstructor]
        public EcoHubSelectedUsersDialogViewModel(List<SimulationCourseUser> selectedUsers, IDramevanService service, string usersUrl)
        {
            _selectedUsers = selectedUsers;
            _service = service;
            _usersUrl = usersUrl;
        }

        #endregion constructors

        /// <summary>
        /// Declared on this class; CourseUsers raises its change notification through this event
        /// and NotifyPropertyChanged, not through the conductor's NotifyOfPropertyChange.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public ObservableCollection<CourseUser> CourseUsers { get { return _courseUsers; } set { _courseUsers = value; NotifyPropertyChanged("CourseUsers"); } }
        public bool DialogResult { get; set; }

        public void GetAvailableUsers(bool showInstitutionUsers = false)
        {
            ObservableCollection<CourseUser> availableUsers = new ObservableCollection<CourseUser>();
            // The filter is joined with '&', so _usersUrl is expected to carry a query string
            // already; with false the URL is used unchanged.
            string url = _usersUrl + (showInstitutionUsers ? "&filterby=institution" : string.Empty);
            _service.GetAvailableUsersForEcoHubCourse(url, e =>
            {
                // Rows are built inside the service callback, and only the assignment to
                // CourseUsers is marshalled to the dispatcher.
                if (e.ResponseCode == 200)
                {
                    //create new courseUser type for control - map dramevan.web.jsonModel.ecohubUser to PrivoVio.ViewModels.CourseUser
                    foreach (EcoHubUser u in e.Result.CourseUsers)
                    {
                        // Drops everything up to and including the first '|'; for example,
                        // "abc|def" becomes "def" and "a|b|c" becomes "b|c". Names without '|' are
                        // kept whole.
                        string courseUserName = u.Name.IndexOf("|") > -1 ? u.Name.Substring(u.Name.IndexOf("|") + 1) : u.Name;
                        CourseUser user = new CourseUser { Name = courseUserName, Id = u.Id, IsSelected = false };
                        foreach (SimulationCourseUser s in _selectedUsers)
                        {
                            if (s.id == user.Id)
                            {
                                user.IsSelected = true;
                                break;
                            }
                        }
                        availableUsers.Add(user);
                    }
                    Deployment.Current.Dispatcher.BeginInvoke(
                        () =>
                        {
                            // The whole collection is replaced at once, so the view rebinds to a
                            // new list rather than seeing rows added one by one.
                            CourseUsers = availableUsers;
                        }
                    );
                }
                else
                {
                    Deployment.Current.Dispatcher.BeginInvoke(
                        () =>
                        {
                            // Any response code other than 200 only shows an error toast;
                            // CourseUsers keeps its previous contents.
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, ToastType.Error);
                        }
                    );
                }
            });
        }

        public void ShowDialog(Action<List<SimulationCourseUser>> updateSelectedUsers)
        {
            try
            {
                _updateSelectedUsers = updateSelectedUsers;
                Globals.WindowManager.ShowDialog(this);
            }
            catch (Exception)
            {
            }
        }

        public void UpdateCourseUsers()
        {
            // With no list loaded the callback is not called at all, which is different from
            // calling it with an empty list.
            if (CourseUsers == null)
            {
                return;
            }
            List<SimulationCourseUser> users = new List<SimulationCourseUser>();
            foreach (CourseUser u in CourseUsers)
            {
                if (u.IsSelected)
                {
                    // Only id and fullName are filled in; for example, three rows with two ticked
                    // give a list of two users passed to the callback.
                    SimulationCourseUser user = new SimulationCourseUser();
                    user.id = u.Id;
                    user.fullName = u.Name;
                    users.Add(user);
                }
            }
            if (_updateSelectedUsers != null)
            {
                _updateSelectedUsers(users);
            }
        }

        public void UpdateCourseUsersList(bool? showInstitutionUsers)
        {
        }
    }

    /// <summary>
    /// One selectable row in the user list; UpdateCourseUsers reads IsSelected back to build the
    /// result.
    /// </summary>
    public class CourseUser
    {
        public string Name { get; set; }

        public string Id { get; set; }

        public bool IsSelected { get; set; }
    }
}
