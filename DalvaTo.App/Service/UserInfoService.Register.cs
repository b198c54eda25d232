// Registers UserInfoService with Xamarin.Forms DependencyService.
[assembly: Xamarin.Forms.Dependency(typeof(DalvaTo.App.Service.UserInfoService))]
