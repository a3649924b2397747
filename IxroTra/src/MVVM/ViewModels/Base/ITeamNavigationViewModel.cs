/*
 * Declares view model contracts: typed Prism PubSubEvent subscription with or without a payload,
 * and a navigation view model combining Prism's initialize, navigated and destroy hooks with
 * property change notification and a settable navigation service.
 */
using Prism.Events;
using Prism.Navigation;
using System;
using System.ComponentModel;

namespace IxroTra.MVVM.ViewModels.Base;
public interface IEventSubscriber
{
    void Subscribe<TEvent, TPayload>(Action<TPayload> action, ThreadOption? option = null)
        where TEvent : PubSubEvent<TPayload>, new();

    void Subscribe<TEvent>(Action action, ThreadOption? option = null)
        where TEvent : PubSubEvent, new();
}

public interface ITeamNavigationViewModel : IInitialize, INavigatedAware, INotifyPropertyChanged, IEventSubscriber, IDestructible
{
    INavigationService PrismNavigationService { get; set; }
}

public interface INavigationMenuViewModel
{
    string SelectedMenu { get; set; }

    void Destroy();
}
