// Registers PhoneSendService with Xamarin.Forms DependencyService.
[assembly: Xamarin.Forms.Dependency(typeof(DalvaTo.App.SharedProject.PhoneSendService))]
