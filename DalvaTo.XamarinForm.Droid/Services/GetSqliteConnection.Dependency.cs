// Registers GetSqliteConnection with the shared app's DependencyService.
[assembly: Xamarin.Forms.Dependency(typeof(DalvaTo.XamarinForm.Droid.Services.GetSqliteConnection))]
