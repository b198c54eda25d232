// Registers PlantFormRecommService with Xamarin.Forms DependencyService.
[assembly: Xamarin.Forms.Dependency(typeof(DalvaTo.App.Service.PlantFormRecommService))]
