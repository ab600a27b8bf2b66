/* Stand-in for gxgral.js, the GeneXus web client: only what the page's HTML calls, written from it. */
var gx = {
	grid: {
		titles: {},

		/* A grid from its hidden ContainerData: a table with the column titles, each row's inputs and hidden fields. */
		draw: function (data) {
			var grid = JSON.parse(data.value);
			var titles = gx.grid.titles[grid.GridName] || [];
			var html = "<table class=\"" + gx.html(grid.Class) + "\" cellpadding=\"" + gx.html(grid.Cellpadding) + "\" cellspacing=\"" + gx.html(grid.Cellspacing) + "\"><thead><tr>";
			titles.forEach(function (title) { html += "<th>" + gx.html(title) + "</th>"; });
			html += "</tr></thead><tbody>";
			grid.Rows.forEach(function (row) {
				html += "<tr>";
				row.Columns.forEach(function (column, i) {
					html += "<td>" + gx.grid.input(column);
					if (i === row.Columns.length - 1) {
						Object.keys(row.Hiddens).forEach(function (name) {
							html += "<input type=\"hidden\" name=\"" + gx.html(name) + "\" id=\"" + gx.html(name) + "\" value=\"" + gx.html(row.Hiddens[name]) + "\">";
						});
					}
					html += "</td>";
				});
				html += "</tr>";
			});
			document.getElementById(grid.GridName + "ContainerDiv").innerHTML = html + "</tbody></table>";
		},

		input: function (column) {
			var name = gx.html(column.Name);
			if (column.Type === "checkbox") {
				return "<input type=\"checkbox\" class=\"AttributeCheckBox\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + gx.html(column.CheckedValue) + "\"" +
					(column.Value === column.CheckedValue ? " checked" : "") + (column.Enabled ? "" : " disabled") + column.Tags + ">";
			}
			return "<input type=\"text\" class=\"Attribute\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + gx.html(column.Value) + "\" size=\"" + column.Maxlength +
				"\" maxlength=\"" + column.Maxlength + "\" style=\"text-align:" + gx.html(column.Align) + "\"" + (column.Enabled ? "" : " readonly") + column.Tags + ">";
		}
	},

	html: function (text) {
		return String(text).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
	},

	fn: {
		setControlValue: function (name, value) {
			var control = document.getElementsByName(name)[0];
			if (control) {
				control.value = value;
			}
		},

		/* A ticked check box posts its checked value; an unticked one posts nothing, which the server reads as unchecked. */
		checkboxClick: function (id, control, checkedValue) {
			control.value = checkedValue;
		}
	},

	num: {
		/* An integer, perhaps with thousands separators; anything else is marked as not valid. */
		valid_integer: function (control, thousandsSeparator) {
			var valid = /^\s*-?\d*\s*$/.test(control.value.split(thousandsSeparator).join(""));
			control.classList.toggle("gx-invalid", !valid);
			return valid;
		}
	},

	evt: {
		/* Focus and blur need nothing more of this client. */
		onfocus: function () {},
		onblur: function () {},

		/* A change runs the control's hook, such as marking its grid row as modified. */
		onchange: function (control) {
			var hook = control.getAttribute("data-gxoch1");
			if (hook) {
				new Function(hook).call(control);
			}
		},

		/* Cancel loads the page afresh, Help opens the page's help file; any other event is posted with the form. */
		execEvt: function (cmpContext, isAjax, eventName, button) {
			var form = document.forms.MAINFORM;
			if (eventName === "ECANCEL.") {
				window.location.href = form.getAttribute("action");
			} else if (eventName === "EHELP.") {
				window.open(button.getAttribute("data-gx-help"), "_blank");
			} else {
				form.elements._EventName.value = eventName;
				form.submit();
			}
		}
	}
};

document.addEventListener("DOMContentLoaded", function () {
	Array.prototype.forEach.call(document.querySelectorAll("input[type=hidden][name$=ContainerData]"), gx.grid.draw);
	var focus = document.getElementById("GX_FocusControl");
	if (focus && document.getElementById(focus.value)) {
		document.getElementById(focus.value).focus();
	}
	document.body.style.opacity = 1;
});
