// Stand-in for the support manager's REST server (the real one can't be had).
// Start: dotnet SupportServer.dll --urls http://127.0.0.1:PORT --data <folder>
// GET <path> answers <folder>/<path>.json as JSON, or the file <folder>/<path> as it is;
// GET .../software/download?location=L answers <folder>/files/L;
// POST .../helpdesk/message stores the body as <folder>/messages/<id>.json.
// Anything else, or a missing file, is 404. No answer is written in this code.

var app = WebApplication.CreateBuilder(args).Build();
string data = Path.GetFullPath(app.Configuration["data"] ?? "data");

app.MapGet("/{**path}", (string path, string location) =>
{
	string file = path.EndsWith("software/download") ? Path.Combine(data, "files", location ?? "") : Path.Combine(data, path ?? "");
	if (File.Exists(file + ".json"))
		return Results.File(file + ".json", "application/json");
	return File.Exists(file) ? Results.File(file, "application/octet-stream") : Results.NotFound();
});

app.MapPost("/{**path}", async (string path, HttpRequest request) =>
{
	if (!path.EndsWith("helpdesk/message"))
		return Results.NotFound();
	Directory.CreateDirectory(Path.Combine(data, "messages"));
	using var file = File.Create(Path.Combine(data, "messages", Guid.NewGuid().ToString("N") + ".json"));
	await request.Body.CopyToAsync(file);
	return Results.Ok();
});

app.Run();
