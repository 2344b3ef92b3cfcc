// Stand-in for MvvmCross (core): builds the view model a request names (or hands on the instance it
// carries), feeding a type request's parameter values to InitFromBundle.
using System;
using System.Threading.Tasks;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest)
                return instanceRequest.ViewModelInstance;

            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(request.ViewModelType);
            viewModel.Init(new MvxBundle(request.ParameterValues));
            viewModel.Prepare();
            viewModel.InitializeTask = RunInitialize(viewModel);
            return viewModel;
        }

        /// <summary>Starts Initialize; a failure is reported, not thrown into the view.</summary>
        public static Task RunInitialize(IMvxViewModel viewModel)
        {
            Task task;
            try
            {
                task = viewModel.Initialize() ?? Task.CompletedTask;
            }
            catch (Exception ex)
            {
                task = Task.FromException(ex);
            }
            task.ContinueWith(t => Console.Error.WriteLine("Initialize of " + viewModel.GetType().Name + " failed: " + t.Exception),
                TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }
    }
}
