/*
 * Serves as the bindable row for one operation. Bound properties derive button visibility, images,
 * progress and icon from three tests: IsActive, IsSuccessfull and HasLocalFiles. Stop, pause and
 * resume act on the operation object directly unless it is serialized; in that case they go to the
 * OnUser callbacks, and a null callback drops the request. OperationStateHasChanged starts true
 * and is cleared only by the data source's modified-state report once the operation has finished.
 * Open and reveal run only after a successful finish.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;

using NORSANEX.Helpers;
using Externals.Helpers;

using Image = Externals.Helpers.Image;

namespace Externals.Operations
{
    /// <summary>
    /// Wraps one NORSANEX.Operation for binding. Properties are computed live from the operation, so
    /// they only update on screen when Refresh raises PropertyChanged.
    /// </summary>
    public class OperationListViewItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set by StopOperation and never reset, so IsSuccessfull stays false for this item even if
        /// the operation later reports success.
        /// </summary>
        bool _UserStopped = false;     
        /// <summary>
        /// These three callbacks are used only for serialized operations; when one is null, the
        /// matching request does nothing.
        /// </summary>
        public Action<NORSANEX.Operation> OnUserStop{ get; set; } = null;
        public Action<NORSANEX.Operation> OnUserPause{ get; set; } = null;
        public Action<NORSANEX.Operation> OnUserResume{ get; set; } = null;

        /// <summary>
        /// The flag starts true, so the next modified-state report includes the new item.
        /// </summary>
        public OperationListViewItem(NORSANEX.Operation operation)
        {
            this.Operation = operation;
            this.OperationStateHasChanged = true;
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each name raised must match a bound property name. If a handler throws, the rest of the
        /// names are skipped for this call and the error is logged.
        /// </summary>
        public void Refresh()
        {
            
            try{
                if(this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Title"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Subtitle"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Icon"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsPaused"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ProgressBarIsIndeterminate"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ProgressBarValue"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsActive"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsSuccessfull"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("HasLocalFiles"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PauseButtonHidden"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("StopButtonHidden"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ProgressBarHidden"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PreviewButtonHidden"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("RevealButtonHidden"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PauseResumeButtonImage"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("StopButtonImage"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PreviewButtonImage"));
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("RevealButtonImage"));
                }
            }
            catch(Exception ex)
            {
                NORSANEX.Debugging.Je.Error(ex.Message + "\n\nStacktrace:" + ex.StackTrace);
                return;
            }
        }
        
        /// <summary>
        /// _UserStopped is set before dispatching, so the item stops counting as successful even if
        /// the stop request goes nowhere.
        /// </summary>
        public void StopOperation()
        {
            _UserStopped = true;
            // An operation that is not serialized is stopped on the object itself; a serialized
            // one is handed to OnUserStop.
            if(Operation.IsSerialized == false)
            {
                this.Operation.stop();
            }
            else if(this.OnUserStop != null)
            {
                this.OnUserStop(Operation);
            }
            
        }
        
        /// <summary>
        /// Uses the same dispatch rule as StopOperation, but sets no local flag.
        /// </summary>
        public void PauseOperation()
        {
            
            if(Operation.IsSerialized == false)
            {
                this.Operation.pause();
            }
            else if(this.OnUserPause != null)
            {
                this.OnUserPause(Operation);
            }
            
        }
        /// <summary>
        /// Uses the same dispatch rule as PauseOperation.
        /// </summary>
        public void ResumeOperation()
        {
            
            if(Operation.IsSerialized == false)
            {
                this.Operation.resume();
            }
            else if(this.OnUserResume != null)
            {
                this.OnUserResume(Operation);
            }
            
        }
        public void PreviewFiles()
        {
            this.OpenFiles();
        }
        /// <summary>
        /// Opens the first destination that launches without an exception, then stops. Directories
        /// open in explorer.exe and files open with their shell default. For example, if the first
        /// name throws and the second opens, no further name is tried.
        /// </summary>
        public void OpenFiles()
        {
            if(this.IsSuccessfull == false || this.IsActive == true)
                return;
                
            foreach(string filename in this.Operation.DestinationFilenames)
            {
                try{
                    if(System.IO.Directory.Exists(filename) == true)
                        System.Diagnostics.Process.Start("explorer.exe" , filename);
                    else
                        System.Diagnostics.Process.Start(filename);

                } catch {
                    continue;
                } 
                break;              
            }
        }
        /// <summary>
        /// Opens the destination path through the shell; any exception from Process.Start is
        /// swallowed.
        /// </summary>
        public void RevealFiles()
        {
            if(this.IsSuccessfull == false || this.IsActive == true)
                return;

            try{
                System.Diagnostics.Process.Start(this.Operation.DestinationPath);
            } catch {
                
            }
            
        }
        /// <summary>
        /// Assigned in the constructor; every other property reads through it.
        /// </summary>
        public NORSANEX.Operation Operation{get; set;}
        public bool IsPaused
        {
            get{return this.Operation.Paused;}
        }
        public string Title
        {
            get
            {
                return this.Operation.Title;
            }
        }
        public string Subtitle
        {
            get
            {
                return this.Operation.Message;
            }
        }
        
        /// <summary>
        /// Tries sources in order and returns the first that works. First the IconPath file, if it
        /// exists. Next, for a finished operation, the first destination name, by its extension or
        /// by its path. Next the declared destination file type, then a generic icon for media
        /// transfers, and finally the DiskAid image. Each read builds a new image.
        /// </summary>
        public ImageSource Icon
        {
            get
            {
                ImageSource defaultIcon = Externals.Helpers.Image.ImageNamed("DiskAid");

                // this is just in case...(maybe useless)
                System.Drawing.Icon sIcon = null;
                
                // if the destination is known, we'll use the operation icon path to get the icon from. 

                // we need to get the icon from the local filename
                if(this.Operation.IconPath.Length > 0 && System.IO.File.Exists(this.Operation.IconPath))
                    return new System.Windows.Media.Imaging.BitmapImage(new System.Uri(this.Operation.IconPath));

                // user this only if the operation ended already
                if((this.Operation.OperationStatus == NORSANEX.Operation.Status.StatusSuccess || this.Operation.OperationStatus == NORSANEX.Operation.Status.StatusFailed) && this.Operation.DestinationFilenames.Length > 0)
                {
                    
                    // Only the first destination name decides the icon.
                    string destination = this.Operation.DestinationFilenames[0];
                    
                    string ext = System.IO.Path.GetExtension(destination);
                    // GetExtension returns an empty string when there is no extension, which sends
                    // the path to the attribute check below.
                    if(ext != null && ext.Length > 0)
                    {
                        if(ext.StartsWith(".") == false)
                            ext = "."+ext;
                        sIcon = FileSystemUtils.IconForFileExtension(ext, FileSystemUtils.ShellIconSize.Jumbo, 128);
                    }
                    // no file extension: this path might indicate a directory?
                    else
                    {
                        // Defaults to Normal, so a name that fails the File.Exists check or throws
                        // takes the file branch below.
                        System.IO.FileAttributes attrib;
                        try
                        {
                            attrib = System.IO.FileAttributes.Normal;
                            if(System.IO.File.Exists(destination))
                                attrib = System.IO.File.GetAttributes(destination);
                        }catch{attrib =  System.IO.FileAttributes.Normal;}

                        
                        // The Directory bit is set only if GetAttributes ran and reported it; that
                        // case and the file case pass different last arguments to IconForPath.
                        if ((attrib & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                        {
                            sIcon = FileSystemUtils.IconForPath(destination, FileSystemUtils.ShellIconSize.Jumbo, 16);
                        }else
                            // assuming a random file if it doesn't exist right now
                            sIcon = FileSystemUtils.IconForPath(destination, FileSystemUtils.ShellIconSize.Jumbo, 128);
                    }
                    
                    
                    // A null icon falls through to the file-type step below.
                    if(sIcon is null == false)
                        return sIcon.ConvertToImageSource();
                }
                
                
                // get the icon from the filetype, if it exists
                if(this.Operation.DestinationFileType.Length > 0)
                {
                    // The file type may lack a dot, so "mp3" becomes ".mp3" before the lookup.
                    string ext = this.Operation.DestinationFileType;
                    if(ext.StartsWith(".") == false)
                        ext = "."+ext;
                    sIcon = FileSystemUtils.IconForFileExtension(ext, FileSystemUtils.ShellIconSize.Jumbo, 128);
                    if(sIcon is null == false)
                        return sIcon.ConvertToImageSource();
                }
                
                // additional informations about the operations can indicate the type of the file
                if(this.Operation.OperationType == NORSANEX.Operation.Type.TypeMediaTransfer)
                {
                    // Asks for the icon of an empty extension and falls back to the default image
                    // when the lookup returns null.
                    sIcon = FileSystemUtils.IconForFileExtension("", FileSystemUtils.ShellIconSize.Jumbo, 128);
                    if(sIcon is null)
                        return defaultIcon;
                    return sIcon.ConvertToImageSource();
                }

                return defaultIcon;
            }
        }
        public bool ProgressBarIsIndeterminate
        {
            get{
                // An indeterminate bar has no value to show, which is why ProgressBarValue returns
                // 0 for it.
                return this.Operation.OperationProgressBarKind == NORSANEX.Operation.ProgressBarKind.ProgressBarKindIndeterminate;
            }
        }
        public double ProgressBarValue
        {
            get
            {
                if(ProgressBarIsIndeterminate)
                    return 0;
                
                // special case: ended but always showing half full: force a full progress bar
                if(IsSuccessfull)
                    return 1;
                // With current 50 and max 200 the value is 0.25. A max of 0 gives infinity (5/0)
                // or NaN (0/0), and both are returned as 0.
                double dval = (double)Operation.ProgressBarCurrentValue / (double)Operation.ProgressBarMaxValue;
                if(Double.IsInfinity(dval) || Double.IsNaN(dval))
                    return 0.0;
                return dval;
            }
        }

        /// <summary>
        /// False once the operation is stopped, failed or succeeded; a paused operation still
        /// counts as active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                // avoid the refresh to run if we don't need it anymore
                if(Operation.Stopped == true ||
                   Operation.OperationStatus == NORSANEX.Operation.Status.StatusFailed ||
                   Operation.OperationStatus == NORSANEX.Operation.Status.StatusSuccess)
                        return false;
                
                return true;
            }
        }
        
        /// <summary>
        /// Cleared only by OperationListViewDataSource once the operation has finished with success
        /// or failure.
        /// </summary>
        public bool OperationStateHasChanged{get;set;}
        
        /// <summary>
        /// For example, success status with 900 of 1000 bytes processed gives false, so preview and
        /// reveal stay hidden and OpenFiles does nothing.
        /// </summary>
        public bool IsSuccessfull
        {
            get
            {
                // Success requires both a success status and all bytes processed, with no user
                // stop.
                return (Operation.ProcessedBytes == Operation.TotalBytes && this.Operation.OperationStatus == NORSANEX.Operation.Status.StatusSuccess)
                && !this._UserStopped;
            }
        }
        /// <summary>
        /// True when at least one destination name exists on disk as a file or directory; a null
        /// list gives false.
        /// </summary>
        public bool HasLocalFiles
        {
            get 
            {
                uint localFileCount = 0;
                if((Operation.DestinationFilenames is null) == false)
                    foreach(string path in Operation.DestinationFilenames)
                    {
                        if(System.IO.File.Exists(path) || System.IO.Directory.Exists(path) )
                            localFileCount++;
                    }

               return localFileCount > 0;
            }
        }

        /// <summary>
        /// The pause, stop and progress controls follow one rule: they are shown only while the
        /// operation is active.
        /// </summary>
        public bool PauseButtonHidden
        {
            get
            {
                if(this.IsActive) return false;
                return true;
            }
        }
        public bool StopButtonHidden
        {
            get
            {
                if(this.IsActive) return false;
                return true;
            }
        }
        public bool ProgressBarHidden
        {
            get
            {
                if(this.IsActive) return false;
                return true;
            }
        }
        /// <summary>
        /// Preview and reveal appear only when OpenFiles and RevealFiles would act and at least one
        /// destination exists locally.
        /// </summary>
        public bool PreviewButtonHidden
        {
            get
            {
                if(this.IsActive == false && this.IsSuccessfull && this.HasLocalFiles) return false;
                return true;
            }
        }
        public bool RevealButtonHidden
        {
            get
            {
                if(this.IsActive == false && this.IsSuccessfull && this.HasLocalFiles) return false;
                return true;
            }
        }
        
        /// <summary>
        /// A paused operation shows the play image, so the same button resumes it.
        /// </summary>
        public ImageSource PauseResumeButtonImage
        {
            get
            {
                if(this.Operation.Paused)
                    return Image.ImageNamed("PlayButtonTemplate");
                return Image.ImageNamed("PauseButtonTemplate");
            }
        }
        /// <summary>
        /// The stop, preview and reveal images are fixed and loaded again on each read.
        /// </summary>
        public ImageSource StopButtonImage
        {
            get
            {
                return Image.ImageNamed("StopButtonTemplate");
            }
        }
        public ImageSource PreviewButtonImage
        {
            get
            {
                return Image.ImageNamed("PreviewButtonTemplate");
            }
        }
        public ImageSource RevealButtonImage
        {
            get
            {
                return Image.ImageNamed("SearchButtonTemplate");
            }
        }

    }
}
