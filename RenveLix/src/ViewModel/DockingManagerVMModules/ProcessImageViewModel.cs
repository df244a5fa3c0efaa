/*
 * Exposes a virtual submodule's I/O data to a view as a separate IoDataModel built once from it
 * and as the submodule's own IoData, plus a notifying online flag.
 */
using RenveLix.Model;
using GalaSoft.MvvmLight;

namespace RenveLix.ViewModel.DockingManagerVMModules
{
    public class ProcessImageViewModel : ViewModelBase
    {
        private readonly VirtualSubmoduleItemModel _virtualSubmodule;
        private IoDataModel _ioDataLocal;
        private bool _isOnline;


        public ProcessImageViewModel(VirtualSubmoduleItemModel virtualSubmoduleItem)
        {
            _virtualSubmodule = virtualSubmoduleItem;
            IoDataLocal = new IoDataModel(virtualSubmoduleItem);
        }


        public IoDataModel IoDataLocal
        {
            get { return _ioDataLocal; }
            // Only the constructor assigns this, so no change notification is raised.
            private set { _ioDataLocal = value; }
        }

        public IoDataModel IoData
        {
            get
            {
                // Read through on each access, with no notification when it changes.
                return _virtualSubmodule.IoData;
            }
        }

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                _isOnline = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged(@"IsOnline");
            }
        }
    }
}
