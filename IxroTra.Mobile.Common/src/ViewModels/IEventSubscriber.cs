/*
 * Declares Prism event subscription with and without a payload, where the optional thread option
 * defaults to null.
 */
using Prism.Events;
using System;

namespace IxroTra.Mobile.Common.ViewModels
{
	public interface IEventSubscriber
	{
		void Subscribe<TEvent, TPayload>(Action<TPayload> action, ThreadOption? option = null) where TEvent : PubSubEvent<TPayload>, new();

		void Subscribe<TEvent>(Action action, ThreadOption? option = null) where TEvent : PubSubEvent, new();
	}
}
