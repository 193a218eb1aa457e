/*
 * Declares the home screen view model as a BaseViewModel subclass with only an empty constructor,
 * so everything it does is inherited from BaseViewModel.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using HouseProject.Core.Screens;
using HouseProject.Core.Services;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;
using Bss.Core.Extensions;
using Dradetix.Core.Dto;
using System.Reactive.Concurrency;
using System.Reactive;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.ViewModels.Home
{
    public class HomeViewModel : BaseViewModel
    {
        
        public HomeViewModel()
        {

        }
    }
}
