// Registers DemandResponseService with Xamarin.Forms DependencyService.
[assembly: Xamarin.Forms.Dependency(typeof(DalvaTo.App.SharedProject.DemandResponseService))]
